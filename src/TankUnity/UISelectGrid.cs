/*
 * Shows one grid cell: a name, an icon and a "level/max" label, all found by child name (1_name,
 * 2_leve, 3_Icon) and cached on first use. SelectGrid is a plain pairing of a grid button with its
 * max level.
 */
namespace TankUnity
{
    using UnityEngine;
    using Proto;

    /// <summary>
    /// 九宫格中的一个九宫格对象
    /// </summary>
    public class SelectGrid
    {
        public OnSelectGridBtn mSelectedGrid;
        public int mMaxLevel;

        public SelectGrid() {
        }
    }

    /// <summary>
    /// 九宫格中的一个面板
    /// </summary>
    public class UISelectGrid : MonoBehaviour
    {
        private UILabel mName;
        private UILabel mLevel;
        private UISprite mICon;

        public UILabel MNameLabel
        {
            get
            {
                if (mName == null)
                {
                    mName = transform.FindChild("1_name").GetComponent<UILabel>();
                }
                return mName;
            }
        }

        public UILabel MLevelLabel
        {
            get
            {
                if (mLevel == null)
                {
                    mLevel = transform.FindChild("2_leve").GetComponent<UILabel>();
                }
                return mLevel;
            }
        }

        public UISprite MIConSprite
        {
            get
            {
                if (mICon == null)
                {
                    mICon = transform.FindChild("3_Icon").GetComponent<UISprite>();
                }
                return mICon;
            }
        }

        public void OnSelectGrid(int index, uint level, int levelMax)
        {
            // index picks both the name and the icon sprite from parallel TankEnums arrays, so it
            // must be valid for each of them.
            MNameLabel.text = TankEnums.StrengthUIName[index];
            MIConSprite.spriteName = TankEnums.StrengthIConNames[index];
            // A nonzero level that equals the cap gets an NGUI color tag before the numbers, so 10
            // and 10 shows "[9a231b]10/10", while level 0 with cap 0 stays uncolored as "0/0". The
            // uint and the int are compared after both widen to long.
            if (level == levelMax && level != 0)
            {
                MLevelLabel.text = Str.L("当前科技等级") + ": [9a231b]" + level + "/" + levelMax;
            }
            else
            {
                MLevelLabel.text = Str.L("当前科技等级") + ": " + level + "/" + levelMax;
            }
        }

    }
}
