/*
 * Keeps one badge under this object: Start creates it from the mTipGm prefab and hides its label.
 * Other code reaches it through the static mTipStrength, which Awake sets and OnDestroy clears,
 * and calls Show and Hide to toggle the badge and set mNumsTips to 1 or 0.
 */
using UnityEngine;

namespace TankUnity
{
public class TipStrength : MonoBehaviour
{
    public static TipStrength mTipStrength;
    public GameObject mTipGm;

    UILabel mLabel;
    GameObject mGm;

    public int mNumsTips; //算几个订正，不能小于0
    public bool isUpdate;
	void Awake () {
        mTipStrength = this;
	}

    void OnDisable()
    {
        isUpdate = false;
    }

    void OnEnable()
    {
        isUpdate = true;
    }

	// Use this for initialization
	void Start () {
        if (mTipGm == null) return;
        mGm = NGUITools.AddChild(this.gameObject , mTipGm);
        mGm.transform.localPosition = new Vector3(55f,16f,-10f);
        mLabel = mGm.GetComponentInChildren<UILabel>();
        mLabel.gameObject.SetActive(false);
        mGm.GetComponentInChildren<UISprite>().transform.localScale = new Vector3(12f,12f,-5f);
        mGm.SetActive(false);
	}
	
    void OnDestroy()
    {
        mTipStrength = null;
    }

	/// <summary>
	/// Without a prefab, or before Start has run, mGm is null, and Show and Hide change nothing,
	/// mNumsTips included.
	/// </summary>
	public void Hide(){
        if (mGm == null) return;
        if (mGm.activeSelf)
        {
            mGm.SetActive(false);
        }
        mNumsTips = 0;
    }

    public void Show() {
        if (mGm == null) return;
        if (!mGm.activeSelf)
        {
            mGm.SetActive(true);
        }
        if (mGm.activeSelf)
        {
            mNumsTips = 1;
        }
        else
        {
            mNumsTips = 0;
        }
	}
}
}
