// Stand-in for uLink's NetworkView: RPCs to the [RPC] methods of the same object, run as the receiving side on a later frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace uLink
{
    public class NetworkView : UnityEngine.MonoBehaviour
    {
        public NetworkViewID viewID { get; set; }

        public BitStream initialData { get; internal set; }

        public void RPC(string rpcName, RPCMode mode, params object[] args)
        {
            RPC(NetworkFlags.Normal, rpcName, mode, args);
        }

        /// <summary>
        /// RPCMode.All from the server runs once, as the client; uLink's All also runs it on the
        /// sender.
        /// </summary>
        public void RPC(NetworkFlags flags, string rpcName, RPCMode mode, params object[] args)
        {
            // the server calling itself runs as the server; everything else lands on the other side
            Send(rpcName, mode == RPCMode.Server || !Network.isServer, args);
        }

        public void RPC(NetworkFlags flags, string rpcName, NetworkPlayer target, params object[] args)
        {
            Send(rpcName, target.id == 0 || !Network.isServer, args);
        }

        public void RPC(NetworkFlags flags, string rpcName, IEnumerable<NetworkPlayer> targets, params object[] args)
        {
            if (targets.Any())
            {
                Send(rpcName, !Network.isServer, args);
            }
        }

        private void Send(string rpcName, bool asServer, object[] args)
        {
            if (viewID == NetworkViewID.unassigned)
            {
                UnityEngine.Debug.LogError("RPC " + rpcName + " not sent: " + name + " has no viewID");
                return;
            }
            StartCoroutine(Deliver(rpcName, args ?? new object[0], new NetworkMessageInfo(Network.player, this), asServer));
        }

        // a network never delivers in the instant of sending: the call arrives on the next frame
        private IEnumerator Deliver(string rpcName, object[] args, NetworkMessageInfo info, bool asServer)
        {
            yield return null;
            Dispatch.RPC(gameObject, rpcName, args, info, asServer);
        }
    }
}
