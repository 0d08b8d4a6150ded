/*
 * Highlight button for a guide step that animates a moving-light shader. In its PartStep1 mode, a
 * click turns off the research panel's step 10 guide flag, triggers the tank units icon's click
 * and hides the guide highlights. It finds the ConsumerGuideUI five parents up, and the other
 * panels by paths under that object's parent.
 */
using UnityEngine;

namespace TankUnity
{
public class GuideStep10_Onclick : MonoBehaviour {

	public Renderer m_MoveLight;

	public Step10Type m_CurStep10Type;

	Transform ConsumerGuidePanelObj;
	ConsumerGuideUI m_ConsumerGuideUI;
	PanelUI panelNeedOpen;
	PanelUI me;
	string mContents;

	Vector3 DPanelInitPosition = new Vector3(118.9f, -90f, 0f);
	float DPanelX = 400f;

	public float m_MovePositon = -1;
	public float m_MoveValue = 0.001f;

	public bool EnableButton = true;
	Vector4 m_clipRange;
	Transform ResearchUIPanel;
	Transform UnitsIconsUIObj;

	void OnEnable()
	{
		m_MovePositon = -1;
	}

	void Start()
	{
		m_MoveLight = GetComponent<Renderer> ();
		m_MoveLight.material.shader = Shader.Find ("TankWar/MoveLight");
		
		// Fixed depth: this object must stay exactly five levels below the ConsumerGuideUI object.
		ConsumerGuidePanelObj = transform.parent.parent.parent.parent.parent;
		m_ConsumerGuideUI = ConsumerGuidePanelObj.GetComponent<ConsumerGuideUI> ();

		ResearchUIPanel = ConsumerGuidePanelObj.parent.FindChild ("ResearchUINew/ResearchUIPanel");

		UnitsIconsUIObj = ConsumerGuidePanelObj.parent.FindChild ("MainUI/MainUIPanel/BottomRightAnchor/RightObject/Below/Unit_Icons/Tank_Units/Image Button");
	}

	void Update()
	{
		// Mathf.PingPong sweeps 0 to 2 and back, e.g. time 2.5 gives 1.5. This replaces the -1 set
		// in OnEnable on the first frame.
		m_MovePositon  = Mathf.PingPong(Time.time, 2);
		m_MoveLight.material.SetFloat ("_percent", m_MovePositon);
	}

	public void OnClick()
	{
		if (EnableButton) 
		{
			if(m_CurStep10Type == Step10Type.PartStep1)
			{
				ResearchUIPanel.GetComponent<OnResearchUIRefresh> ().isEnableGuideStep10 = false;
				UnitsIconsUIObj.GetComponent<UnitsIconsUI>().OnClick();
				DisableAllButton ();
				m_ConsumerGuideUI.DisableAllConsumerGuideButton ();
			}
			
		}
	}

	public void EnableCurButton(Step10Type mCurType)
	{
		DisableAllButton ();

		// Only PartStep1 does anything: it recentres the offset and shows
		// ConsumerGuideStep9_Keji1; any other type just leaves that object hidden.
		if (mCurType == Step10Type.PartStep1) {

			
			m_ConsumerGuideUI.SetOffsetObjPosition(true);
			m_ConsumerGuideUI.ConsumerGuideStep9_Keji1.gameObject.SetActive (true);
		} 
	}

	public void DisableAllButton()
	{
		m_ConsumerGuideUI.ConsumerGuideStep9_Keji1.gameObject.SetActive (false);
	}
}
}
