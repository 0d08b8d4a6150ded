/*
 * Each frame, keeps a BoxCollider's centre in step with a scrolling UIPanel's clip range.
 */
using JoyStick.Depot.Chat;
using UnityEngine;

namespace TankUnity
{
public class RefreshBoxCollider : MonoBehaviour
{
	public UIPanel mPanel;
	private BoxCollider mBox;
	public int mOffX;
	public bool isNotPlus = false;
	private Vector3 mTemp = Vector3.zero;
	// Use this for initialization
	void Start () {
		mBox = gameObject.GetComponent<BoxCollider>();
		mTemp = new Vector3(0,-mOffX + mPanel.clipRange.y,0);
	}
	
	// Update is called once per frame
	void Update () {
		// Centre y is clipRange.y minus mOffX, e.g. 100 - 20 = 80. Centre x follows clipRange.x
		// only when isNotPlus is set; otherwise it stays 0.
		mTemp.y = -mOffX+mPanel.clipRange.y;
		if(isNotPlus){
			mTemp.x = mPanel.clipRange.x;
		}
		mBox.center = mTemp;
	}
}
}
