/*
 * Holds a fixed table from icon ids to sizes, shared through a single instance that GetICon
 * creates on first use. CenterPartUI uses the x and y of an entry as the icon's width and height.
 */
using System.Collections;
using UnityEngine;
namespace TankUnity
{
    public class HandBookIcons
    {

        private Hashtable sHashtable;
        public void OnInit()
        {
            sHashtable = new Hashtable();
            sHashtable.Add("t12", new Vector3(583, 173));
            sHashtable.Add("t14", new Vector3(565, 224));
            sHashtable.Add("t15", new Vector3(565, 224));
            sHashtable.Add("t21", new Vector3(560, 265));
            sHashtable.Add("t31", new Vector3(448, 287));
            sHashtable.Add("t41", new Vector3(488, 253));
            sHashtable.Add("t42", new Vector3(221, 180));
            sHashtable.Add("t43", new Vector3(336, 266));
        }

        /// <summary>
        /// Unknown ids give Vector3.zero, which CenterPartUI treats as no entry and falls back to
        /// the texture's own size.
        /// </summary>
        public Vector3 Vec3(string id)
        {
            if (sHashtable.ContainsKey(id))
            {
                return (Vector3)sHashtable[id];
            }
            return Vector3.zero;
        }

        private static HandBookIcons mIcons = null;

        /// <summary>
        /// The first call creates the instance and fills its table; later calls return it without
        /// rebuilding the table.
        /// </summary>
        public static HandBookIcons GetICon()
        {
            if (mIcons == null)
            {
                mIcons = new HandBookIcons();
                mIcons.OnInit();
            }
            return mIcons;
        }
    }
}
