// Stand-in for uLink's NetworkEndPoint: an IP end point, converting to and from System.Net.IPEndPoint.
using System;
using System.Net;

namespace uLink
{
    public class NetworkEndPoint
    {
        private readonly IPEndPoint ip;

        private NetworkEndPoint(IPEndPoint ip)
        {
            this.ip = ip;
        }

        public static implicit operator NetworkEndPoint(IPEndPoint ep)
        {
            return ep == null ? null : new NetworkEndPoint(ep);
        }

        public static explicit operator NetworkEndPoint(EndPoint ep)
        {
            if (ep != null && !(ep is IPEndPoint))
            {
                throw new InvalidCastException("not an IP end point: " + ep);
            }
            return (IPEndPoint)ep;
        }

        public static implicit operator IPEndPoint(NetworkEndPoint ep)
        {
            return ep == null ? null : ep.ip;
        }

        public override string ToString()
        {
            return ip.ToString();
        }
    }
}
