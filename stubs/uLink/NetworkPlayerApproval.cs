// Stand-in for uLink's NetworkPlayerApproval: an incoming connection the server approves.
using System;

namespace uLink
{
    public class NetworkPlayerApproval
    {
        private readonly NetworkMessageInfo _info;
        private readonly Action<object[]> onApprove;
        private bool answered;

        internal NetworkPlayerApproval(NetworkPlayer player, object[] loginData, Action<object[]> onApprove)
        {
            _info = new NetworkMessageInfo(player, null);
            this.loginData = new BitStream(loginData);
            this.onApprove = onApprove;
        }

        public NetworkMessageInfo info
        {
            get { return _info; }
        }

        public BitStream loginData { get; private set; }

        internal bool isAnswered
        {
            get { return answered; }
        }

        public void Approve(params object[] approvalData)
        {
            if (!answered)
            {
                answered = true;
                onApprove(approvalData);
            }
        }
    }
}
