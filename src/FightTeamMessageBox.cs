/*
 * Shows a confirm/cancel dialog with up to two message lines and runs a stored callback on
 * confirm. InitMessageBox must run before Show, since it finds the buttons and labels and records
 * this component in the static Instance.
 */
using UnityEngine;
using TankUnity;
using PROTO_CORPS;

public class FightTeamMessageBox : MonoBehaviour
{
    private UIPressed.Pressed confirmCallback;
    private static FightTeamMessageBox Instance;
    private GameObject message1Obj;
    private GameObject message2Obj;

    private UILabel message1;
    private UILabel message2;
	
    void Start()
    {

    }
	
    void Update()
    {

    }

    /// <summary>
    /// Children that are not found are skipped, leaving their fields null.
    /// </summary>
    public void InitMessageBox()
    {
        Instance = this;
        Transform temp = this.transform.FindChild("Cancel");
        if (temp != null)
        {
            UIPressed pressed = FightTeamUtil.CreateObjecPressedDelegate(temp);
            pressed.onPress = CancelOnClick;
        }

        temp = this.transform.FindChild("Confirm");
        if (temp != null)
        {
            UIPressed pressed = FightTeamUtil.CreateObjecPressedDelegate(temp);
            pressed.onPress = ConfirmOnClick;
        }

        temp = this.transform.FindChild("Message1");
        if (temp != null)
        {
            message1Obj = temp.gameObject;
            message1 = message1Obj.GetComponent<UILabel>();
        }

        temp = this.transform.FindChild("Message2");
        if (temp != null)
        {
            message2Obj = temp.gameObject;
            message2 = message2Obj.GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// The new callback replaces any earlier one. A null or empty string hides its line; otherwise
    /// the line is shown and its label text is set.
    /// </summary>
    public void Show(UIPressed.Pressed callback, string msg1, string msg2)
    {
        SetConfirmCallback(callback);

        //Show message1
        if (string.IsNullOrEmpty(msg1) == false)
        {
            message1Obj.SetActive(true);
            if (message1 != null)
            {
                message1.text = msg1;
            }
        }
        else
        {
            message1Obj.SetActive(false);
        }

        // Show message2
        if (string.IsNullOrEmpty(msg2) == false)
        {
            message2Obj.SetActive(true);
            if (message2 != null)
            {
                message2.text = msg2;
            }
        }
        else
        {
            message2Obj.SetActive(false);
        }


    }

    public void SetConfirmCallback(UIPressed.Pressed callback)
    {
        confirmCallback = callback;
    }

    /// <summary>
    /// Closes the dialog scene first, then runs the callback if one is set.
    /// </summary>
    void ConfirmOnClick()
    {
         FightTeamSceneManager.CloseScene(FightTeamSceneType.FightTeamMessageBox);

         if (confirmCallback != null)
         {
             confirmCallback();
         }
    }

    /// <summary>
    /// Cancel only closes the dialog; the stored callback is kept until the next Show or
    /// SetConfirmCallback.
    /// </summary>
    void CancelOnClick()
    {
        FightTeamSceneManager.CloseScene(FightTeamSceneType.FightTeamMessageBox);
    }
}
