/*
 * Shows or hides its own game object on each activity-status response pushed through the UI
 * observer chain. It registers on Start and unregisters on OnDestroy, but registration does
 * nothing if the GameManager singleton does not exist yet.
 */
using UnityEngine;

namespace TankUnity
{
    public class FestivalObjManager : MonoBehaviour, IUIUpdate
    {

        // Use this for initialization
        void Start()
        {
            GameManager.RegisterUIUpdateObserver(this);
        }
        void OnDestroy()
        {
            GameManager.UnRegisterUIUpdateObserver(this);
        }


        public void UpdateUI(MessageObject Msg)
        {
            if (Msg.mCmd == (int)TSCmd.SVR_ACT_STATUS_RSP)
            {
                // A null list or one with four or fewer entries leaves the active state unchanged;
                // otherwise only LimitValue 1 at index 4 shows the object.
                if (TankNetDataHolder.sClientLimit != null && TankNetDataHolder.sClientLimit.Count > 4)
                {
                    if (TankNetDataHolder.sClientLimit[4].LimitValue == 1)
                    {
                        transform.gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.gameObject.SetActive(false);
                    }
                }
            }
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
