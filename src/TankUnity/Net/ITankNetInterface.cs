/*
 * Declares the sending, connecting and socket contracts of the network layer. Both socket
 * interfaces extend ITankNetSendable, so every socket also exposes Send. ITankNetConnectable
 * stands apart and receives its endpoint through Setup rather than at Connect.
 */
namespace TankUnity.Net
{
    public interface ITankNetSendable
    {
        bool Send(byte[] data); 
    }

    public interface ITankNetConnectable
    {
        void Connect();
        void Disconnect();
        void Setup(string ip, int port);
    }

    public interface ITankNetSocket: ITankNetSendable
    {
        bool Connect();
        bool Close();

        bool IsConnected { get;}
        bool IsReady { get;}
    }

    public interface ITankNetClientSocket: ITankNetSendable
    {
        void Setup(string ip, int port, TankNetSocketSetting setting);
        bool TryConnect();
        bool CloseSocket();
        bool TryRead();

        bool mIsConnected { get; }
        bool mIsReady { get; }
    }
}
