/*
 * Opens the pop-up action menu for a social list entry and fills its rows for the list kind in
 * mType. OnClick toggles mSocialMenuPanel0 and then calls InitMenuItem, which walks the panel's
 * children named menu0, menu1 and so on. For each row it sets visibility and label and writes an
 * action code into the row's OnClickSocialMenuItem. OnClickSocialMenuItem later sends that code as
 * a Social_Menu message, so the list kind decides which action each row triggers. OpenMenu is the
 * joystick entry to the same path.
 */
using UnityEngine;

namespace TankUnity
{
	public class OnClickSocialMenu : MonoBehaviour 
	{
        public Transform mSocialMenuPanel0;
		/// <summary>
		/// List kind: 2 is the friend list, 3 the corps or temporary members, 4 quick chat; any
		/// other value only toggles the panel.
		/// </summary>
		public uint mType = 0; 
		public string mId; // 玩家id

		void OnClick()
		{
			// Kind 0 needs a player id; without one the click does nothing.
			if (mType == 0 && string.IsNullOrEmpty(mId))
			{
				return;
			}

            //菜单状态 // 看情况控制菜单展现
            if (mSocialMenuPanel0)
            {
                // The panel is flipped, so a second click on an open menu closes it, yet the rows
                // are still rebuilt below.
                mSocialMenuPanel0.gameObject.SetActive(!mSocialMenuPanel0.gameObject.activeSelf);
            }

            InitMenuItem(mType);
		}

        /// <summary>
        /// Joystick path: opens the menu just as a click would, but only while joystick input is
        /// enabled.
        /// </summary>
        public void OpenMenu()
        {
			if (JoyStick.JSHub.sEnableJs)
			{
				OnClick();
			}
        }

        /// <summary>
        /// Returns true when mId matches the mId of an entry in the quick chat list. Returns false
        /// when the list is null, mId is empty or no entry matches.
        /// </summary>
        bool CheckIsNotCreateKuaijie()
        {
            if (TankNetDataHolder.sFriendKuaiJieList == null || string.IsNullOrEmpty(mId))
                return false;
            for (int i = 0 ; i < TankNetDataHolder.sFriendKuaiJieList.Count ; i++)
            {
                if (mId == TankNetDataHolder.sFriendKuaiJieList[i].mId)
                    return true;
            }
            return false;
        }

        void InitMenuItem(uint tType)
        {
            // childCount bounds the row index, so a row named menuN is visited only when N is less
            // than the panel's child count. Missing rows, and rows without a label or
            // OnClickSocialMenuItem, are skipped.
            int childCount = mSocialMenuPanel0.childCount;
            // bCamp decides whether row 5, the corps invite action with code 4, appears in kinds 2
            // and 3.
            bool bCamp = TeamPanelController.CheckIsCamp(TankNetDataHolder.sPlayer.SummonerID);
            switch (tType)
            {
                // Friend menu: rows 0 to 3 show view info (0), delete friend (1), block (2) and
                // team invite (3). Row 4 stays hidden but still receives code 9.
                case 2: // 好友列表
                    for (int i = 0; i < childCount; i++)
                    {
                        Transform tTrans = mSocialMenuPanel0.FindChild("menu" + i);
                        if (tTrans)
                        {
                            OnClickSocialMenuItem item = tTrans.GetComponent<OnClickSocialMenuItem>();
                            UILabel tLabel = tTrans.FindChild("Label").GetComponent<UILabel>();
                            if (tLabel && item)
                            {
                                if (i == 0)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("查看玩家信息");
                                    item.mType = 0;
                                }
                                else if (i == 1)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("删除好友");
                                    item.mType = 1;
                                }
                                else if (i == 2)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("屏蔽");
                                    item.mType = 2;
                                }
                                else if (i == 3)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("组队邀请");
                                    item.mType = 3;
                                }
                                else if (i == 4)
                                {
                                    tTrans.gameObject.SetActive(false);
                                    tLabel.text = Str.L("组队邀请");
                                    item.mType = 9;
                                }
                                else if(bCamp)
                                {
                                    if (i == 5)
                                    {
                                        tTrans.gameObject.SetActive(true);
                                        tLabel.text = Str.L("战队邀请");
                                        item.mType = 4;
                                    }
                                    else
                                    {
                                         tTrans.gameObject.SetActive(false);
                                    }
                                }
                                else
                                {
                                    tTrans.gameObject.SetActive(false);
                                }
                            }

                        }
                    }
                    break;
                // Member menu: same layout as the friend menu, except that row 1 adds a friend
                // (code 8), row 3 is labelled team up with code 3, and row 4 is shown as team
                // invite with code 9.
                case 3: //战队成员 // 临时成员
                    for (int i = 0; i < childCount; i++)
                    {
                        Transform tTrans = mSocialMenuPanel0.FindChild("menu" + i);
                        if (tTrans)
                        {
                            OnClickSocialMenuItem item = tTrans.GetComponent<OnClickSocialMenuItem>();
                            UILabel tLabel = tTrans.FindChild("Label").GetComponent<UILabel>();
                            if (tLabel && item)
                            {
                                if (i == 0)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("查看玩家信息");
                                    item.mType = 0;
                                }
                                else if (i == 1)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("加为好友");
                                    item.mType = 8;
                                }
                                else if (i == 2)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("屏蔽");
                                    item.mType = 2;
                                }
                                else if (i == 3)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("组队");
                                    item.mType = 3;
                                }
                                else if (i == 4)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("组队邀请");
                                    item.mType = 9;
                                }
                                else if (bCamp)
                                {
                                    if (i == 5)
                                    {
                                        tTrans.gameObject.SetActive(true);
                                        tLabel.text = Str.L("战队邀请");
                                        item.mType = 4;
                                    }
                                    else
                                    {
                                         tTrans.gameObject.SetActive(false);
                                    }
                                }
                                else
                                {
                                    tTrans.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    break;
                // Quick chat menu: rows 0 to 2 show view info (0), add friend (8) and remove the
                // player (7); every row from 3 on is hidden whatever bCamp is.
                case 4: // 快捷聊天

                    for (int i = 0; i < childCount; i++)
                    {
                        Transform tTrans = mSocialMenuPanel0.FindChild("menu" + i);
                        if (tTrans)
                        {
                            OnClickSocialMenuItem item = tTrans.GetComponent<OnClickSocialMenuItem>();
                            UILabel tLabel = tTrans.FindChild("Label").GetComponent<UILabel>();
                            if (tLabel && item)
                            {
                                if (i == 0)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("查看玩家信息");
                                    item.mType = 0;
                                }
                                else if (i == 1)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("加为好友");
                                    item.mType = 8;
                                }
                                else if (i == 2)
                                {
                                    tTrans.gameObject.SetActive(true);
                                    tLabel.text = Str.L("删除该玩家");
                                    item.mType = 7;
                                }
                                else
                                {
                                    tTrans.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    break;
            }

			// With joystick input on, the sibling 0MenuPanle is told to rebuild its navigation
			// after the rows change.
			if (JoyStick.JSHub.sEnableJs) 
			{
				 gameObject.transform.parent.FindChild("0MenuPanle").gameObject.GetComponent<JoyStick.Function.FriendMenuPanel>().SetMenu();
			}
        }
	}
}
