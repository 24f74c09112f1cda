/*
 * uLink NetworkSocket backed by one non-blocking IPv6 UDP socket, with each override passing
 * straight through to the .NET Socket. The constructor applies socket options one at a time. Each
 * option has its own try block, so an option the platform rejects does not stop the rest from
 * being applied.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using uLink;

public class UDPIPV6Socket : NetworkSocket
{
    readonly IPEndPoint endPoint = new IPEndPoint(IPAddress.IPv6Any, 0);

    readonly Socket _socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Dgram, ProtocolType.Udp);

    public UDPIPV6Socket()
    {
        try { _socket.Blocking = false; }
        catch (Exception) { }
        // Set in the constructor because .NET accepts ExclusiveAddressUse only before the socket
        // is bound.
        try { _socket.ExclusiveAddressUse = true; }
        catch (Exception) { }
        try { _socket.EnableBroadcast = true; }
        catch (Exception) { }
        try { _socket.Ttl = 255; }
        catch (Exception) { }
        disableUdpConnectionReset(_socket);
    }

    static void disableUdpConnectionReset(Socket sock)
    {
        // On platforms other than Unix, makes one IOControl call with a single zero byte as input;
        // any failure is ignored.
        if (Environment.OSVersion.Platform != PlatformID.Unix)
        {
            try
            {
                byte[] inValue = new byte[] { 0 };
                sock.IOControl(unchecked((int)0xD800000C), inValue, null);
            }
            catch { }
        }
    }

    public override void Bind(NetworkEndPoint listenEndPoint)
    {
        _socket.Bind(listenEndPoint);
    }

    public override void Close(int timeout)
    {
        _socket.Close(timeout);
    }

    public override int ReceivePacket(byte[] buffer,
                                      int offset,
                                      int size,
                                      out NetworkEndPoint sourceEndPoint,
                                      out double localTimeRecv)
    {
        // The IPv6Any endpoint serves as the address-family template, and ReceiveFrom replaces ep
        // with the sender's address.
        EndPoint ep = endPoint;
        // In non-blocking mode this throws a SocketException instead of waiting when no datagram
        // is queued; availableData reports the queued bytes.
        int length = _socket.ReceiveFrom(buffer, offset, size, SocketFlags.None, ref ep);
        sourceEndPoint = (NetworkEndPoint)ep;
        // The receive time is uLink's NetworkTime.localTime, read after the datagram has been
        // taken.
        localTimeRecv = NetworkTime.localTime;
        return length;
    }

    public override int SendPacket(byte[] buffer,
                                   int offset,
                                   int size,
                                   NetworkEndPoint targetEndPoint)
    {
        int bytesSent = _socket.SendTo(buffer, offset, size, SocketFlags.None, targetEndPoint);
        return bytesSent;
    }

    public override int availableData
    {
        get { return _socket.Available; }
    }

    public override NetworkEndPoint listenEndPoint
    {
        get
        {
            IPEndPoint ep = (IPEndPoint)_socket.LocalEndPoint;
            return ep;
        }
    }

    public override int receiveBufferSize
    {
        get
        {
            return _socket.ReceiveBufferSize;
        }
        set
        {
            _socket.ReceiveBufferSize = value;
        }
    }

    public override int sendBufferSize
    {
        get
        {
            return _socket.SendBufferSize;
        }
        set
        {
            _socket.SendBufferSize = value;
        }
    }
}
