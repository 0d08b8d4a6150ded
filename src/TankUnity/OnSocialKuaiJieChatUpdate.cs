/*
 * Shows the entries of TankNetDataHolder.sFriendKuaiJieList in the first three children of this
 * object. Update polls the shared list every frame, and RefreshKuaiJieChat rebuilds the slots only
 * when the list's count differs from the last count it saw. A slot that has an entry is activated,
 * gets the role id and name, and has its CloseButton hidden. OnClick and ResetCloseButton hide the
 * close buttons again. Every rebuild and every click disables this object's BoxCollider.
 */
using UnityEngine;

namespace TankUnity
{
    public class OnSocialKuaiJieChatUpdate : MonoBehaviour
    {
        /// <summary>
        /// Number of child slots that are filled; list entries past index 2 are never shown.
        /// </summary>
        private const int MaxKuaiJieCount = 3; 
        /// <summary>
        /// Count seen at the last rebuild. It starts at 0, so a list that is empty from the start
        /// never triggers a rebuild, and the children keep their scene state.
        /// </summary>
        private int uCount = 0;
    	private BoxCollider mPanelBoxCollider;
        
        // Update is called once per frame
        void Update()
        {
            RefreshKuaiJieChat();
        }

        /// <summary>
        /// Changes are detected by count only, so replacing an entry while the count stays the same
        /// leaves the slots as they are.
        /// </summary>
        private void RefreshKuaiJieChat()
        {
            // A null list means there is nothing to show yet; the slots are left untouched.
            if (null == TankNetDataHolder.sFriendKuaiJieList)
            {
                return;
            }

            if (uCount != TankNetDataHolder.sFriendKuaiJieList.Count)
            {
                // Looked up once and then cached; OnClick uses the same field.
                if (!mPanelBoxCollider)
                {
                    mPanelBoxCollider = transform.GetComponent<BoxCollider>();
                }
                
                mPanelBoxCollider.enabled = false;

                // Stored before the loop, so later frames skip the rebuild until the count changes
                // again.
                uCount = TankNetDataHolder.sFriendKuaiJieList.Count;
                // Example: with 2 entries, children 0 and 1 are activated and filled, and child 2
                // is deactivated.
                for (int i = 0; i < MaxKuaiJieCount; i++)
                {
                    Transform child = transform.GetChild(i);
                    if (child)
                    {
                        if (i < TankNetDataHolder.sFriendKuaiJieList.Count)
                        {
                            child.gameObject.SetActive(true);
                            SocialKuaiJieChatItem items = child.GetComponent<SocialKuaiJieChatItem>();
                            if (items)
                            {
                                items.RoleId = TankNetDataHolder.sFriendKuaiJieList[i].mId;
                                items.RoleName = TankNetDataHolder.sFriendKuaiJieList[i].mName;
                            }

                            // The visible text is the entry's name, taken from the child named
                            // "Label".
                            UILabel mLable = child.FindChild("Label").GetComponent<UILabel>();
                            if (mLable)
                            {
                                mLable.text = TankNetDataHolder.sFriendKuaiJieList[i].mName;
                            }

                            // A rebuild always starts with the close button hidden.
                            Transform mClose = child.FindChild("CloseButton");
                            if (mClose)
                            {
                                mClose.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            child.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        private void OnClick()
        {
            if (!mPanelBoxCollider)
            {
                mPanelBoxCollider = transform.GetComponent<BoxCollider>();
            }

            mPanelBoxCollider.enabled = false;

            ResetCloseButton();
        }

        /// <summary>
        /// Reactivates the slots that have an entry and hides any close button that is showing.
        /// Unlike the refresh, it leaves surplus slots as they are and reads the list without a
        /// null check.
        /// </summary>
        private void ResetCloseButton()
        {
            for (int i = 0; i < MaxKuaiJieCount; i++)
            {
                Transform child = transform.GetChild(i);
                if (child && i < TankNetDataHolder.sFriendKuaiJieList.Count)
                {
                    child.gameObject.SetActive(true);
                    Transform mClose = child.FindChild("CloseButton");
                    if (mClose)
                    {
                        if(mClose.gameObject.activeSelf)
                        {
                            mClose.gameObject.SetActive(false);
                        }
                    }
                }   
            }
        }
    }
}
