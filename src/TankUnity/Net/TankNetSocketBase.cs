/*
 * Holds the endpoint, host name, port, settings and receiver that the socket types share, plus an
 * isReady flag. The default Connect sets isReady and assigning a new endpoint clears it; the
 * default Close and Send do nothing and return true.
 */
using System.Net;

namespace TankUnity.Net
{

    public class TankNetSocketBase : ITankNetSendable, ITankNetSocket
    {
        //static share
        public static bool debugVerbose = false;

        public IPEndPoint ip;
        public string ipUrl;

        protected bool isReady;

        public TankNetSocketSetting Setting;
        public TankNetSocketReceiver SocketReceiver;
        public int urlPort;

        protected TankNetSocketBase()
        {
        }

        public virtual bool Close()
        {
            return true;
        }

        protected IPEndPoint ipEndPoint
        {
            set
            {
                ip = value;
                // A new endpoint makes the socket not ready until Connect runs again.
                isReady = false; //重新初始化对外不可见端口链接
            }
            get { return ip; }
        }

        public virtual bool Connect()
        {
            isReady = true;
            return true;
        }

        public virtual bool Send(byte[] data)
        {
            return true;
        }

        public virtual bool IsConnected
        {
            get { return IsReady; }
        }


        public virtual bool IsReady
        {
            get { return isReady; }
        }
    }
}
