// Stand-in for uLink's NetworkSocket: the transport uLink drives (UDPIPV6Socket implements it).
namespace uLink
{
    public abstract class NetworkSocket
    {
        public abstract int availableData { get; }

        public abstract NetworkEndPoint listenEndPoint { get; }

        public abstract int receiveBufferSize { get; set; }

        public abstract int sendBufferSize { get; set; }

        public abstract void Bind(NetworkEndPoint listenEndPoint);

        public abstract void Close(int timeout);

        public abstract int ReceivePacket(byte[] buffer, int offset, int size, out NetworkEndPoint sourceEndPoint, out double localTimeRecv);

        public abstract int SendPacket(byte[] buffer, int offset, int size, NetworkEndPoint targetEndPoint);
    }
}
