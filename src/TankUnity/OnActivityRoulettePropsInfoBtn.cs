/*
 * Opens the detail view for a roulette prize when one of the buttons named Props0 to Props9 is
 * clicked, using reward data held in a static field.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnActivityRoulettePropsInfoBtn : MonoBehaviour
    {
        /// <summary>
        /// Shared by every button instance. It must be set before a click, or the click only logs
        /// and returns.
        /// </summary>
        public static PROTO_ROULETTE.TSM_ROULETTE roulette = null;    //奖励信息存在此消息的ITEMS中

        void Awake()
        {
            UIEventListener.Get(this.gameObject).onClick = BtnClick;
        }
        void Start()
        { }
        void Update()
        { }

        void BtnClick(GameObject obj)
        {
            if (roulette == null)
            {
                Debug.Log("消息为空");
                return;
            }
				
            for (int i = 0; i < 10; i++)
            {
                if (obj.name == "Props" + i)
                {
                    // The number in the button name is the index into Items, so "Props3" shows the
                    // item from Items[3].
                    string itemID = roulette.Items[i].stditemid.ToString();
                    OnActivityUIRefresh.mIns.UpdateActivityAwardItem(itemID);
                    break;
                }
            }
        }
    }
}
