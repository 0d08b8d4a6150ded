using System.Collections.Generic;

namespace TankUnity.Net
{
    /// <summary>
    /// A List whose ranges are MyLists again, with the items as an array (the splitter's
    /// receive buffer).
    /// </summary>
    public class MyList<T> : List<T>
    {
        public new MyList<T> GetRange(int index, int count)
        {
            MyList<T> range = new MyList<T>();
            range.AddRange(base.GetRange(index, count));
            return range;
        }

        public T[] GetDatas()
        {
            return ToArray();
        }
    }
}
