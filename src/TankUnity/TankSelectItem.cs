/*
 * Drives one tank row in a tank picker for a team, a room or an invitation fight. In the usual
 * mode, Select keeps one highlighted row through the static s_curSelectItem; in invitation mode it
 * skips that tracking and passes itemData.Clone() to a callback. Each selection refreshes the
 * owning panel's use and repair buttons by comparing durability with MY_REPAIER_PRE.
 */
using UnityEngine;

namespace TankUnity
{
    public class TankSelectItem : MonoBehaviour
    {
        /// <summary>
        /// Durability threshold: below it the repair button shows instead of the use button.
        /// </summary>
        public const int MY_REPAIER_PRE = 50;

        public delegate void SelectedEventHandler(DataResearchData selectedItem);

        /// <summary>
        /// Set by whichever Init ran last; true makes Select skip the shared single selection.
        /// </summary>
        bool isInvitatationFight = false;

        /// <summary>
        /// The highlighted usual-mode row, shared by all rows; it keeps pointing at a row until
        /// another row is selected.
        /// </summary>
        public static TankSelectItem s_curSelectItem = null;

        public UISprite m_BG;
        public UILabel m_TankName;
        public UISprite m_TankType;
        public UILabel m_ResearchLevel;
        public UISprite m_Select;
        public UISprite m_Icon;
        public string m_TankID;
        public int m_Level;
        public int m_Repaier;
        public uint m_RepaierMoney;

        public int m_ListIndex;
        public bool m_IsRoom = false;
        
        DataResearchData itemData;
        
        SelectedEventHandler onSelectCallback;


        public void Select()
        {
            if(!isInvitatationFight)
            {
                // Reselecting the current row returns early, so its repair buttons are not
                // refreshed again.
                if(s_curSelectItem == this)
                    return;
                if (s_curSelectItem != null)
                {
                    s_curSelectItem.m_Select.cachedGameObject.SetActive(false);
                }
                s_curSelectItem = this;
                m_Select.cachedGameObject.SetActive(true);
			}
            RefreshRepair();

            if (onSelectCallback != null)
            {
                onSelectCallback(itemData.Clone());
            }
        }

        public void RefreshRepair()
        {
            if (m_IsRoom)
            {
                if (RoomUIPanel.s_RoomUIPanel != null)
                {
                    // At durability 49 Repair shows and UseTank hides; at 50 and above UseTank
                    // shows.
                    RoomUIPanel.s_RoomUIPanel.m_UseTank.gameObject.SetActive(m_Repaier < MY_REPAIER_PRE ? false : true);
                    RoomUIPanel.s_RoomUIPanel.m_Repair.gameObject.SetActive(m_Repaier < MY_REPAIER_PRE ? true : false);
                }
            }
            else
            {
                if (TeamUIPanel.s_TeamUIPanel != null)
                {
                    TeamUIPanel.s_TeamUIPanel.m_UseTank.gameObject.SetActive(m_Repaier < MY_REPAIER_PRE ? false : true);
                    TeamUIPanel.s_TeamUIPanel.m_Repair.gameObject.SetActive(m_Repaier < MY_REPAIER_PRE ? true : false);
                }
            }
        }

        public void RePaireBuyInfo(PROTO_TANK.TCltTankInfo _Info)
        {
            m_Repaier = (int)_Info.Durable;
            m_RepaierMoney = _Info.DurableExpense;
            RefreshRepair();
            // The repair-click flag clears only above the threshold, so a value of exactly 50
            // leaves it set.
            if (m_Repaier > MY_REPAIER_PRE)
                OnClickMyRepair.s_IsClickMyRePair = false;
        }

        /// <summary>
        /// The parameter shadows the field of the same name, hence the this qualifier.
        /// </summary>
        public void InitRepaier(int _Repaier, uint m_RepaierMoney, int _Index)
        {
            m_Repaier = _Repaier;
            this.m_RepaierMoney = m_RepaierMoney;
            m_ListIndex = _Index;
        }

        public void Init(string _Tankid, DataResearchData _Data)
        {
            isInvitatationFight = false;
            m_TankID = _Tankid;
            m_TankName.text = _Data.m_TankName;
            m_TankType.spriteName = _Data.m_TankType + string.Empty;
            m_ResearchLevel.text = _Data.m_TankLevel + string.Empty;
            m_Level = _Data.m_TankLevel;
            m_Select.cachedGameObject.SetActive(false);
            m_Icon.spriteName = _Data.m_TankIconId + string.Empty;
            
            // Preselects the tank the player is currently using in the room or team; each case
            // checks its own current tank.
            if( m_IsRoom ? RoomUIPanel.s_MyTank != null : TeamUIPanel.s_MyTank != null )
            {
                // Compares the catalog tank ID with the mode of the player's own seat; a match
                // selects the row and returns, skipping the hide below.
                if( _Data.m_TankId == (m_IsRoom?RoomUIPanel.s_MyTank.m_TankMode:TeamUIPanel.s_MyTank.m_TankMode))
                {
                    Select();
                    return;
                }
            }
            m_Select.cachedGameObject.SetActive(false);
        }

        public void Init(string _Tankid, DataResearchData _Data, DataResearchData selectedItem, SelectedEventHandler onSelectCallback)
        {
            // itemData is set before Select and the callback is assigned after it, so preselecting
            // the matching instance does not fire the callback.
            isInvitatationFight = true;
            m_TankID = _Tankid;
            m_TankName.text = _Data.m_TankName;
            m_TankType.spriteName = _Data.m_TankType + string.Empty;
            m_ResearchLevel.text = _Data.m_TankLevel + string.Empty;
            m_Level = _Data.m_TankLevel;
            m_Select.cachedGameObject.SetActive(false);
            m_Icon.spriteName = _Data.m_TankIconId + string.Empty;

			itemData = _Data;
            // Matching uses the instance ID, so rows of the same model stay distinct.
            if (selectedItem != null && _Data.m_InsTankId == selectedItem.m_InsTankId)
            {
                Select();
                            
            }
            else
            {
                m_Select.cachedGameObject.SetActive(false);
            }
            this.onSelectCallback = onSelectCallback;
        }

        void OnClick()
        {
            Select();

            if (JoyStick.JSHub.sEnableJs)//JS考虑选择坦克
            {
                // With joystick input, the ChangeTankPanel two levels up refreshes its buttons
                // after the selection.
                gameObject.transform.parent.parent.GetComponent<JoyStick.Function.ChangeTankPanel>().SetButton();
            }
        }

        public bool Equals(string tankID)
        {
            // Compares with the instance ID in itemData, not with m_TankID, and is false for rows
            // that were never set up in invitation mode.
            if (itemData != null && itemData.m_InsTankId.Equals(tankID))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only toggles the highlight; s_curSelectItem and the repair buttons stay unchanged.
        /// </summary>
        public void SetSelectedState(bool isSelected)
        {
            m_Select.cachedGameObject.SetActive(isSelected);
        }
    }
}
