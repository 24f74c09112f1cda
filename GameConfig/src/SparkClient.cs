/*
 * Forwards uLink's client connection callbacks to assignable delegates; an unset delegate means
 * that event is ignored. Both Connect overloads mark the network as authoritative before
 * connecting. They return uLink's immediate result, and the outcome arrives later through the
 * callbacks.
 */
using System;
using System.Net;
using System.Net.Sockets;
using uLink;
using UnityEngine;

public class SparkClient : SparkBehaviour
{
    public Action<uLink.NetworkConnectionError> ConnErrorHandler;
    public Action<IPEndPoint, uLink.BitStream> ConnectedHandler;
    public Action<uLink.NetworkDisconnection> DisconnectHandler;

    void uLink_OnConnectedToServer(IPEndPoint server)
    {
        if (ConnectedHandler != null)
        {
            // Gives the handler uLink.Network.approvalData along with the server endpoint.
            ConnectedHandler(server, uLink.Network.approvalData);
        }
    }
    void uLink_OnFailedToConnect(uLink.NetworkConnectionError error)
    {
        if (ConnErrorHandler != null)
        {
            ConnErrorHandler(error);
        }
    }

    void uLink_OnDisconnectedFromServer(uLink.NetworkDisconnection mode)
    {
        if (DisconnectHandler != null)
        {
            DisconnectHandler(mode);
        }
    }

    public uLink.NetworkConnectionError Connect(IPEndPoint server)
    {
        uLink.Network.isAuthoritativeServer = true;
        return uLink.Network.Connect(server);
    }

    public uLink.NetworkConnectionError Connect(IPEndPoint server, string password, params object[] loginData)
    {
        uLink.Network.isAuthoritativeServer = true;

        return uLink.Network.Connect(server, password, loginData);
    }
}
