// Stand-in for uLink's NetworkMessageInfo: who sent a message and through which view.
namespace uLink
{
    public struct NetworkMessageInfo
    {
        private readonly NetworkPlayer _sender;
        private readonly NetworkView _networkView;

        internal NetworkMessageInfo(NetworkPlayer sender, NetworkView view)
        {
            _sender = sender;
            _networkView = view;
        }

        public NetworkPlayer sender
        {
            get { return _sender; }
        }

        public NetworkView networkView
        {
            get { return _networkView; }
        }
    }
}
