// Stand-in for uLink's NetworkViewID: a view's id in the network (0 = unassigned).
namespace uLink
{
    public struct NetworkViewID
    {
        private readonly int id;

        internal NetworkViewID(int id)
        {
            this.id = id;
        }

        public static NetworkViewID unassigned
        {
            get { return new NetworkViewID(0); }
        }

        public static bool operator ==(NetworkViewID a, NetworkViewID b)
        {
            return a.id == b.id;
        }

        public static bool operator !=(NetworkViewID a, NetworkViewID b)
        {
            return a.id != b.id;
        }

        public override bool Equals(object o)
        {
            return o is NetworkViewID && ((NetworkViewID)o).id == id;
        }

        public override int GetHashCode()
        {
            return id;
        }

        public override string ToString()
        {
            return "ViewID " + id;
        }
    }
}
