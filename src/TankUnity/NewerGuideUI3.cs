/*
 * The final trial guide panel, listing up to six reward items from NewerGuideMainUI.sStdItem. Show
 * fills one slot per reward, and each slot opens the shared detail popup. The item button opens
 * the buy panel. The close button hides the panel, clears the stored reward list and returns to
 * the main panel.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TankUnity
{
    public class NewerGuideUI3 : MonoBehaviour
    {
        public UIPressed sItemBtn;
        public UIPressed sCloseBtn;
        public List<GuideItem> sItem_List;
        public static NewerGuideUI3 sGuide3;
        public GameObject sCenter;
        public UISprite sAnimation;

        void Awake()
        {

            sGuide3 = this;

        }

        void Start()
        {

            if (sCloseBtn)
            {
                sCloseBtn.onPress = OnCloseBtn;
            }
            if (sItemBtn)
            {
                sItemBtn.onPress = OnItemBtn;
            }
            // Every assigned slot gets the same handler; null entries are skipped.
            if (sItem_List != null)
            {
                for (int i = 0, max = sItem_List.Count; i < max; ++i)
                {
                    if (sItem_List[i])
                    {
                        sItem_List[i].onPress = BtnShowTips;
                    }
                }
            }

        }
        void BtnShowTips(int sId)
        {
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.ShowDetail(sId);
            }
        }

        void OnCloseBtn()
        {
            Hide();
            // Clearing the static list makes a later NORMAL_END Show return false, so this panel
            // does not come back.
            NewerGuideMainUI.sStdItem = null;
            PanelUIController.GetUI().GoToPanelUI(PanelUI.MainUI_6, false);
        }

        void OnItemBtn()
        {
            BuyPanelTotalController.sBuyPanelTotalController.OpenBuyPanel();
        }

        void OnDestroy()
        {
            sGuide3 = null;
        }

        public void Hide()
        {
            if (sCenter)
            {
                sCenter.SetActive(false);
            }
            if (NewerGuideMainUI.sMainUI)
            {
                NewerGuideMainUI.sMainUI.sMark.gameObject.SetActive(false);
            }
        }

        public bool Show(List<PROTO_TESTDRIVE.StdItem> sStdItem)
        {
            // A missing slot list or reward list returns false before the panel opens.
            if (sItem_List == null)
                return false;

            if (sStdItem == null)
                return false;

            if (sCenter)
            {
                sCenter.SetActive(true);
            }

            int id = 0;
            int ctn = 0;
            // Stops at six rewards or at the end of the list. sItem_List needs as many entries as
            // rewards shown, up to six.
            for (int i = 0, max = sStdItem.Count; i < max && i < 6; ++i)
            {
                id = (int)sStdItem[i].id;
                ctn = (int)sStdItem[i].num;
                // Rewards whose id is not in the item table are skipped, and their slot keeps its
                // earlier content.
                if (DataManager.s_ItemData.ContainsKey("" + id))
                {
                    string[] values = (string[])DataManager.s_ItemData["" + id];
                    sItem_List[i].sICon.spriteName = "" + values[8];
                    sItem_List[i].sLabel.text = "" + ctn;
                    sItem_List[i].sId = id;
                    sItem_List[i].sBg.spriteName = "QBG" + (int.Parse(values[13]) - 1);
                    if (sAnimation)
                    {
                        int animation = int.Parse(values[14]);
                        if (animation == 1)
                        {
                            sAnimation.gameObject.SetActive(true);
                            // There is only one animation sprite, so it moves under each flagged
                            // slot in turn and ends on the last one. With no flagged reward, it
                            // stays where it was.
                            sAnimation.transform.parent = sItem_List[i].transform;
                            sAnimation.transform.localScale = new Vector3(135, 270, 0);
                            sAnimation.transform.localPosition = Vector3.zero;
                        }
                    }
                }
            }
            return true;
        }
    }
}
