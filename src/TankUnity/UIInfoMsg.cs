namespace TankUnity
{
    /// <summary>
    /// A notice of the battle screen: its id (MsgType, or negative for the client's own), the
    /// text, how many seconds it shows and, for countdowns, the seconds counted (up when isAdd).
    /// </summary>
    public class UIInfoMsg
    {
        public int id;
        public string mText;
        public int mTime;
        public float mTimeCount;
        public bool isAdd;

        public UIInfoMsg(int Id, string Text, int Time)
        {
            id = Id;
            mText = Text;
            mTime = Time;
            mTimeCount = 0;
            isAdd = false;
        }

        public UIInfoMsg(int Id, string Text, int Time, float TimeCount, bool IsAdd)
        {
            id = Id;
            mText = Text;
            mTime = Time;
            mTimeCount = TimeCount;
            isAdd = IsAdd;
        }
    }
}
