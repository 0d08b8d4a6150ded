/*
 * Start stores this instance in a static field, so ShowLoadingQueue can write the queue size and
 * estimated wait into its label. Calls made before any Start are ignored.
 */
using UnityEngine;

public class LoadingQueueUI : MonoBehaviour {

    UILabel mLabel = null;

    private static LoadingQueueUI sLoadingUI = null;
	// Use this for initialization
	void Start () {
        mLabel = GetComponent<UILabel>();

        sLoadingUI = this;
	}

    public static void ShowLoadingQueue(int PlayerNum, int LastTime)
    {
        if (sLoadingUI != null)
        {
            sLoadingUI.mLabel.text = string.Format(Str.L("当前排队人数 : {0} 预计排队时间 : {1}"), PlayerNum, LastTime);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
