namespace TankUnity
{
    /// <summary>
    /// A buff shown on a tank: the server's buff id and standard id, the tank and its
    /// controller, and the particle template it shows.
    /// </summary>
    public class BufferIndexer
    {
        public string mBufferId;
        public int mBuffStd;
        public int mTankIndex;
        public PlayerController mController;
        public string mPartileTemplate;

        public BufferIndexer()
        {
        }
    }
}
