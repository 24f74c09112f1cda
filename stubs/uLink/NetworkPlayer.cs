// Stand-in for uLink's NetworkPlayer: a connection id (0 = the server).
namespace uLink
{
    public struct NetworkPlayer
    {
        private readonly int _id;

        internal NetworkPlayer(int id)
        {
            _id = id;
        }

        public int id
        {
            get { return _id; }
        }

        public override string ToString()
        {
            return _id.ToString();
        }
    }
}
