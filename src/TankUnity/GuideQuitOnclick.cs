/*
 * Quit button for the beginner guide: a click hides all highlights and the panel and sets the
 * shared step to ConsumerGuideStepClose.
 */
using UnityEngine;

namespace TankUnity
{
public class GuideQuitOnclick : MonoBehaviour {

	ConsumerGuideUI m_ConsumerGuideUI;

	void Start()
	{
		// Relies on the ConsumerGuideUI sitting exactly four parents up.
		m_ConsumerGuideUI = transform.parent.parent.parent.parent.GetComponent<ConsumerGuideUI> ();

	}

	public void OnClick()
	{
		m_ConsumerGuideUI.DisableAllConsumerGuideButton ();

		ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStepClose;
	}
}
}
