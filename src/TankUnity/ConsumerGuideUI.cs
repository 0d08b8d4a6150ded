/*
 * Drives a step-by-step beginner walkthrough overlay in the garage UI. Start caches the overlay's
 * child transforms by path. Then, depending on DepotMessage.isOpenGuideResultPanel and the shared
 * ConsumerGuideManager.m_CurConsumerGuideType, it may advance the step and post the
 * KONGZHILIUCTEIE guide command. UpdateUI runs as a registered UI observer and reacts to that
 * command: it hides every highlight, then shows the quit button, the text, a left or right
 * character and one highlight for the current step. Other scripts share the step value and call
 * DisableAllConsumerGuideButton and the offset setters directly, so Start must have filled the
 * cached fields before those calls.
 */
using UnityEngine;

namespace TankUnity
{
public class ConsumerGuideUI : MonoBehaviour,IUIUpdate {
	/// <summary>
	/// Every Transform field here and ContentsObj are reassigned in Start from fixed child paths,
	/// so values set in the inspector are replaced.
	/// </summary>
	public Transform GuidePanelObj;
	public Transform ConsumerGuideStep1Obj;

	public Transform CenterObj;
	public Transform OffsetObj;
	public Transform GirlRightObj;
	public Transform GirlLeftObj;
	/// <summary>
	/// Local positions for OffsetObj. The centre is used when either setter gets true; the two
	/// bottom values are the false cases of SetOffsetObjPosition (y -125) and
	/// SetOffsetMemberObjPosition (y -160).
	/// </summary>
	public Vector3 mOffsetCenter = new Vector3(0,0,0);
	public Vector3 mOffsetBottom = new Vector3(0,-125f,0);
	public Vector3 mOffsetBottom2 = new Vector3(0,-160f,0);
	public UILabel ContentsObj;
	/// <summary>
	/// Text for the current step; it only reaches ContentsObj when SetGrilAndContents is called
	/// with it.
	/// </summary>
	string mContents;

	public Transform ConsumerGuideStep2Obj;
	public Transform ConsumerGuideStep2_KejiStep1;
	public Transform ConsumerGuideStep2_KejiStep2;
	public Transform ConsumerGuideStep2_KejiStep3;
	public Transform ConsumerGuideStep2_KejiStep4;
	public Transform ConsumerGuideStep2_KejiStep5;
	public Transform ConsumerGuideStep2_KejiStep6;

	public Transform ConsumerGuideStep3Obj;
	public Transform ConsumerGuideStep3_Mail1;
	public Transform ConsumerGuideStep3_Mail2;
	public Transform ConsumerGuideStep3_Mail3;
	public Transform ConsumerGuideStep3_Mail4;

	public Transform ConsumerGuideStep4Obj;
	public Transform ConsumerGuideStep4_Member1;
	public Transform ConsumerGuideStep4_Member2;
	public Transform ConsumerGuideStep4_Member3;
	public Transform ConsumerGuideStep4_Member4;
	public Transform ConsumerGuideStep4_Member5;
	public Transform ConsumerGuideStep4_Member6;
	public Transform ConsumerGuideStep4_Member7;
	public Transform ConsumerGuideStep4_Member8;
	public Transform ConsumerGuideStep4_Member9;
	public Transform ConsumerGuideStep4_Member10;

	public Transform ConsumerGuideStep5Obj;
	public Transform ConsumerGuideStep5_ChangeTank1;

	public Transform ConsumerGuideStep6Obj;
	public Transform ConsumerGuideStep6_Task1;
	public Transform ConsumerGuideStep6_Task2;
	public Transform ConsumerGuideStep6_Task3;

	public Transform ConsumerGuideStep7Obj;
	public Transform ConsumerGuideStep7_Activity1;
	public Transform ConsumerGuideStep7_Activity2;
	public Transform ConsumerGuideStep7_Activity3;

	public Transform ConsumerGuideStep8Obj;
	public Transform ConsumerGuideStep8_Shooting1;
	public Transform ConsumerGuideStep8_Shooting2;
	public Transform ConsumerGuideStep8_Shooting3;

	public Transform ConsumerGuideStep9Obj;
	public Transform ConsumerGuideStep9_Keji1;
	public Transform ConsumerGuideStep9_Keji2;
	public Transform ConsumerGuideStep9_Keji3;
	public Transform ConsumerGuideStep9_Keji4;
	public Transform ConsumerGuideStep9_Keji5;

	public Transform ConsumerGuideStep10Obj;
	public Transform ConsumerGuideStep10_Part1;

	public Transform QuitButton;

	/// <summary>
	/// Registers as a UI observer first, then resolves the hierarchy. Transform.FindChild returns
	/// null for a missing path, and such a null makes the later SetActive calls in
	/// DisableAllConsumerGuideButton or UpdateUI throw.
	/// </summary>
	void Start(){

		GameManager.RegisterUIUpdateObserver(this); 

		// GuidePanel is a direct child of this object; every other path below is looked up under
		// it.
		GuidePanelObj = transform.FindChild ("GuidePanel");
		ConsumerGuideStep1Obj = GuidePanelObj.FindChild ("Step1/PanelPlay");


		CenterObj = GuidePanelObj.FindChild ("Center");
		OffsetObj = CenterObj.FindChild ("Offset");
		GirlRightObj = OffsetObj.FindChild ("GirlRight");
		GirlLeftObj = OffsetObj.FindChild ("GirlLeft");
		// GetComponent on a null Transform throws, so a missing Contents child fails here in Start
		// itself.
		ContentsObj = OffsetObj.FindChild ("Contents").GetComponent<UILabel>();

		ConsumerGuideStep2Obj = GuidePanelObj.FindChild ("Step2");
		ConsumerGuideStep2_KejiStep1 = ConsumerGuideStep2Obj.FindChild ("OffsetStep1/KeJiStep1");
		ConsumerGuideStep2_KejiStep2 = ConsumerGuideStep2Obj.FindChild ("OffsetStep2/KeJiStep2");
		ConsumerGuideStep2_KejiStep3 = ConsumerGuideStep2Obj.FindChild ("OffsetStep3/KeJiStep3");
		ConsumerGuideStep2_KejiStep4 = ConsumerGuideStep2Obj.FindChild ("OffsetStep4/KeJiStep4");
		ConsumerGuideStep2_KejiStep5 = ConsumerGuideStep2Obj.FindChild ("OffsetStep5/KeJiStep5");
		ConsumerGuideStep2_KejiStep6 = ConsumerGuideStep2Obj.FindChild ("OffsetStep6/KeJiStep6");

		ConsumerGuideStep3Obj = GuidePanelObj.FindChild ("Step3");
		ConsumerGuideStep3_Mail1 = ConsumerGuideStep3Obj.FindChild ("OffsetMail1/Mail1");
		ConsumerGuideStep3_Mail2 = ConsumerGuideStep3Obj.FindChild ("OffsetMail2/Mail2");
		ConsumerGuideStep3_Mail3 = ConsumerGuideStep3Obj.FindChild ("OffsetMail3/Mail3");
		ConsumerGuideStep3_Mail4 = ConsumerGuideStep3Obj.FindChild ("OffsetMail3/Mail4");

		ConsumerGuideStep4Obj = GuidePanelObj.FindChild ("Step4");

		ConsumerGuideStep4_Member1 = ConsumerGuideStep4Obj.FindChild ("OffsetMember1/Member");
		ConsumerGuideStep4_Member2 = ConsumerGuideStep4Obj.FindChild ("OffsetMember2/Member");
		ConsumerGuideStep4_Member3 = ConsumerGuideStep4Obj.FindChild ("OffsetMember3/Member");
		ConsumerGuideStep4_Member4 = ConsumerGuideStep4Obj.FindChild ("OffsetMember4/Member");
		ConsumerGuideStep4_Member5 = ConsumerGuideStep4Obj.FindChild ("OffsetMember5/Member");
		ConsumerGuideStep4_Member6 = ConsumerGuideStep4Obj.FindChild ("OffsetMember6/Member");
		ConsumerGuideStep4_Member7 = ConsumerGuideStep4Obj.FindChild ("OffsetMember7/Member");
		ConsumerGuideStep4_Member8 = ConsumerGuideStep4Obj.FindChild ("OffsetMember8/Member");
		ConsumerGuideStep4_Member9 = ConsumerGuideStep4Obj.FindChild ("OffsetMember9/Member");
		ConsumerGuideStep4_Member10 = ConsumerGuideStep4Obj.FindChild ("OffsetMember10/Member");

		ConsumerGuideStep5Obj = GuidePanelObj.FindChild ("Step5");
		ConsumerGuideStep5_ChangeTank1 = ConsumerGuideStep5Obj.FindChild ("OffsetChangeTank/ChangeTank1");

		ConsumerGuideStep6Obj = GuidePanelObj.FindChild ("Step6");
		ConsumerGuideStep6_Task1 = ConsumerGuideStep6Obj.FindChild ("OffsetTask1/Task1");
		ConsumerGuideStep6_Task2 = ConsumerGuideStep6Obj.FindChild ("OffsetTask2/Task2");
		ConsumerGuideStep6_Task3 = ConsumerGuideStep6Obj.FindChild ("OffsetTask3/Task3");

		ConsumerGuideStep7Obj = GuidePanelObj.FindChild ("Step7");
		ConsumerGuideStep7_Activity1 = ConsumerGuideStep7Obj.FindChild ("OffsetActivity1/Activity1");
		ConsumerGuideStep7_Activity2 = ConsumerGuideStep7Obj.FindChild ("OffsetActivity2/Activity2");
		ConsumerGuideStep7_Activity3 = ConsumerGuideStep7Obj.FindChild ("OffsetActivity3/Activity3");

		ConsumerGuideStep8Obj = GuidePanelObj.FindChild ("Step8");
		ConsumerGuideStep8_Shooting1 = ConsumerGuideStep8Obj.FindChild ("OffsetShooting1/Shooting1");
		ConsumerGuideStep8_Shooting2 = ConsumerGuideStep8Obj.FindChild ("OffsetShooting2/Shooting2");
		ConsumerGuideStep8_Shooting3 = ConsumerGuideStep8Obj.FindChild ("OffsetShooting3/Shooting3");
	
		ConsumerGuideStep9Obj = GuidePanelObj.FindChild ("Step9");
		ConsumerGuideStep9_Keji1 = ConsumerGuideStep9Obj.FindChild ("OffsetKeji1/Keji1");
		ConsumerGuideStep9_Keji2 = ConsumerGuideStep9Obj.FindChild ("OffsetKeji2/Keji2");
		ConsumerGuideStep9_Keji3 = ConsumerGuideStep9Obj.FindChild ("OffsetKeji3/Keji3");
		ConsumerGuideStep9_Keji4 = ConsumerGuideStep9Obj.FindChild ("OffsetKeji4/Keji4");
		ConsumerGuideStep9_Keji5 = ConsumerGuideStep9Obj.FindChild ("OffsetKeji5/Keji5");

		ConsumerGuideStep10Obj = GuidePanelObj.FindChild ("Step10");
		ConsumerGuideStep10_Part1 = ConsumerGuideStep10Obj.FindChild ("OffsetPart1/Part1");

		// QuitButton sits under OffsetObj, so it moves with the centre or bottom offset together
		// with the characters and text.
		QuitButton = OffsetObj.FindChild ("QuitButton");

		// 回到车库时：新手战斗打完从第 1 步开始指引；指引里的一场战斗（1、2_1、5_1）打完进入下一步
		if (DepotMessage.isOpenGuideResultPanel)
		{
			// The flag is cleared first so this branch runs once per result. Otherwise every later
			// Start would put the walkthrough back to Step1.
			DepotMessage.isOpenGuideResultPanel = false;
			ConsumerGuideManager.m_CurConsumerGuideType = ConsumerGuideType.ConsumerGuideStep1;
			// Posts the same command UpdateUI filters for, so the overlay for the chosen step is
			// drawn.
			DepotMessage.SendGameMessage(MessageCommand_XinShouZhiYin.TANKUNITY_XINSHOUZHIYIN_KONGZHILIUCTEIE);
		}
		else if (ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep1
		         || ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep2_1
		         || ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep5_1)
		{
			// Enum increment: the step becomes whatever value the enum declares directly after
			// Step1, Step2_1 or Step5_1, so reordering the enum changes which step follows each
			// battle.
			ConsumerGuideManager.m_CurConsumerGuideType++;
			DepotMessage.SendGameMessage(MessageCommand_XinShouZhiYin.TANKUNITY_XINSHOUZHIYIN_KONGZHILIUCTEIE);
		}
	}

	/// <summary>
	/// Unregisters so the observer list stops calling UpdateUI on a destroyed component.
	/// </summary>
	void OnDestroy()
	{
		GameManager.UnRegisterUIUpdateObserver(this); 
	}

	/// <summary>
	/// Ignores every message except the guide panel type with the KONGZHILIUCTEIE command. A step
	/// value that no branch matches leaves the whole panel hidden, because
	/// DisableAllConsumerGuideButton has already deactivated GuidePanelObj.
	/// </summary>
	public void UpdateUI(MessageObject Msg)
	{
		if(Msg.mType == PanelCommandType.COMMAND_PANEL_XINSHOUZHIYIN_UI &&
		   Msg.mCmd == MessageCommand_XinShouZhiYin.TANKUNITY_XINSHOUZHIYIN_KONGZHILIUCTEIE)
		{
			// The quit button is visible by default and is hidden again only in the Step1, Step2_1
			// and Step5_1 branches.
			QuitButton.gameObject.SetActive(true);

			// Order matters here. This call hides every highlight and GuidePanelObj itself, so
			// each branch below must reactivate GuidePanelObj. The offset is reset to centre
			// because other scripts may have left it at a bottom position.
			DisableAllConsumerGuideButton();
			SetOffsetObjPosition(true);

			if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep1)
			{
				Debug.Log(" ConsumerGuideStep1 ");
				QuitButton.gameObject.SetActive(false);
				mContents = Str.L("让我们先来尝试一下爽快的坦克对战吧。");
				// Step1, Step2_1 and Step5_1 all reuse the Step1/PanelPlay object as their
				// highlight.
				ConsumerGuideStep1Obj.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep2)
			{
				Debug.Log(" ConsumerGuideStep2 ");
				mContents = Str.L("打的漂亮！不过一名出色的坦克手不光要有出色的技术，配置强有力的装备也是不可或缺的,您可以使用在战斗中得到的奖励来强化您的坦克。请点击科技按钮。");
				// false shows the right-hand character. Step2, Step2_1, Step3 and Step6 use the
				// right side; Step4, Step5, Step5_1 and Step7 to Step10 use the left.
				SetGrilAndContents(false ,mContents);
				// Each branch shows only the first highlight of its step; the later ones, such as
				// KejiStep2 to KejiStep6, stay hidden in this method.
				ConsumerGuideStep2_KejiStep1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep2_1)
			{
				Debug.Log(" ConsumerGuideStep2_1 ");
				QuitButton.gameObject.SetActive(false);
				mContents = Str.L("赶快来试试强化后的战车吧。");
				SetGrilAndContents(false ,mContents);
				ConsumerGuideStep1Obj.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep3)
			{
				Debug.Log(" ConsumerGuideStep3 ");
				mContents = Str.L("怎么样？配件加强后是不是感觉自己更强力了呢。有新的邮件了，快去领取看看有什么吧。请点击左侧的邮箱。");
				SetGrilAndContents(false ,mContents);
				ConsumerGuideStep3_Mail1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep4)
			{
				Debug.Log(" ConsumerGuideStep4 ");
				mContents = Str.L("门口有很多人都迫不及待的想要见您，看来有追随者了。请点击右侧的乘员位去看看吧。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep4_Member1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep5)
			{
				Debug.Log(" ConsumerGuideStep5 ");
				mContents = Str.L("总是用一辆坦克是不是腻了呢？我们来换下一辆坦克试试吧。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep5_ChangeTank1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep5_1)
			{
				Debug.Log(" ConsumerGuideStep5_1 ");
				QuitButton.gameObject.SetActive(false);
				mContents = Str.L("坦克的科技强化是所有坦克共享的，所以您不用担心您之前强化的地方变弱了。我们来进行下一场战斗吧。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep1Obj.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep6)
			{
				Debug.Log(" ConsumerGuideStep6 ");
				mContents = Str.L("打得不错，完成任务可以领取相应的奖励。请点击左侧任务按钮。");
				SetGrilAndContents(false ,mContents);
				ConsumerGuideStep6_Task1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep7)
			{
				Debug.Log(" ConsumerGuideStep7 ");
				mContents = Str.L("达到特定的要求也会完成奖励，快来领取奖励吧。点击右上方的活动按钮。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep7_Activity1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep8)
			{
				Debug.Log(" ConsumerGuideStep8 ");
				mContents = Str.L("如果有打靶弹就可以来这里打靶，打靶会有机会获得稀有道具。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep8_Shooting1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep9)
			{
				Debug.Log(" ConsumerGuideStep9 ");
				mContents = Str.L("可以研发下一个级别的坦克了，快去研发吧。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep9_Keji1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStep10)
			{
				Debug.Log(" ConsumerGuideStep10 ");
				mContents = Str.L("开启2级坦克后就可以研发配件了，研发后更强力。");
				SetGrilAndContents(true ,mContents);
				ConsumerGuideStep10_Part1.gameObject.SetActive(true);
				GuidePanelObj.gameObject.SetActive(true);
			}
			else if(ConsumerGuideManager.m_CurConsumerGuideType == ConsumerGuideType.ConsumerGuideStepClose)
			{
				Debug.Log(" ConsumerGuideStepClose ");
				// Close draws nothing: no highlight is shown and no text is set, so the guide
				// stays off until the step value changes and the command arrives again.
				GuidePanelObj.gameObject.SetActive(false);
			}


		}
	}
	/// <summary>
	/// Deactivates every highlight object and finally GuidePanelObj. UpdateUI calls it before
	/// drawing a step, and the quit and step scripts call it too. Any null field throws, so it is
	/// only usable after Start has run.
	/// </summary>
	public void DisableAllConsumerGuideButton()
	{
		ConsumerGuideStep1Obj.gameObject.SetActive(false);

		ConsumerGuideStep2_KejiStep1.gameObject.SetActive(false);
		ConsumerGuideStep2_KejiStep2.gameObject.SetActive(false);
		ConsumerGuideStep2_KejiStep3.gameObject.SetActive(false);
		ConsumerGuideStep2_KejiStep4.gameObject.SetActive(false);
		ConsumerGuideStep2_KejiStep5.gameObject.SetActive(false);
		ConsumerGuideStep2_KejiStep6.gameObject.SetActive(false);

		ConsumerGuideStep3_Mail1.gameObject.SetActive(false);
		ConsumerGuideStep3_Mail2.gameObject.SetActive(false);
		ConsumerGuideStep3_Mail3.gameObject.SetActive(false);
		ConsumerGuideStep3_Mail4.gameObject.SetActive(false);

		ConsumerGuideStep4_Member1.gameObject.SetActive(false);
		ConsumerGuideStep4_Member2.gameObject.SetActive(false);
		ConsumerGuideStep4_Member3.gameObject.SetActive(false);
		ConsumerGuideStep4_Member4.gameObject.SetActive(false);
		ConsumerGuideStep4_Member5.gameObject.SetActive(false);
		ConsumerGuideStep4_Member6.gameObject.SetActive(false);
		ConsumerGuideStep4_Member7.gameObject.SetActive(false);
		ConsumerGuideStep4_Member8.gameObject.SetActive(false);
		ConsumerGuideStep4_Member9.gameObject.SetActive(false);
		ConsumerGuideStep4_Member10.gameObject.SetActive(false);

		ConsumerGuideStep5_ChangeTank1.gameObject.SetActive(false);

		ConsumerGuideStep6_Task1.gameObject.SetActive(false);
		ConsumerGuideStep6_Task2.gameObject.SetActive(false);
		ConsumerGuideStep6_Task3.gameObject.SetActive(false);

		ConsumerGuideStep7_Activity1.gameObject.SetActive(false);
		ConsumerGuideStep7_Activity2.gameObject.SetActive(false);
		ConsumerGuideStep7_Activity3.gameObject.SetActive(false);

		ConsumerGuideStep8_Shooting1.gameObject.SetActive(false);
		ConsumerGuideStep8_Shooting2.gameObject.SetActive(false);
		ConsumerGuideStep8_Shooting3.gameObject.SetActive(false);

		ConsumerGuideStep9_Keji1.gameObject.SetActive(false);
		ConsumerGuideStep9_Keji2.gameObject.SetActive(false);
		ConsumerGuideStep9_Keji3.gameObject.SetActive(false);
		ConsumerGuideStep9_Keji4.gameObject.SetActive(false);
		ConsumerGuideStep9_Keji5.gameObject.SetActive(false);

		ConsumerGuideStep10_Part1.gameObject.SetActive(false);

		GuidePanelObj.gameObject.SetActive (false);
	}
	/// <summary>
	/// Shows exactly one character: the left one when mIsLeft is true, the right one otherwise. It
	/// then writes the text to ContentsObj, replacing whatever the previous step showed.
	/// </summary>
	public void SetGrilAndContents(bool mIsLeft ,string mContents)
	{
		if (mIsLeft) {
			GirlLeftObj.gameObject.SetActive (true);
			GirlRightObj.gameObject.SetActive (false);
		} else {
			GirlLeftObj.gameObject.SetActive (false);
			GirlRightObj.gameObject.SetActive (true);
		}

		ContentsObj.text = mContents;
	}

	/// <summary>
	/// Moves OffsetObj, which holds the characters, text and quit button, between mOffsetCenter and
	/// mOffsetBottom.
	/// </summary>
	public void SetOffsetObjPosition(bool isCenter)
	{
		if (isCenter) {
			OffsetObj.localPosition = mOffsetCenter;
		} else {
			OffsetObj.localPosition = mOffsetBottom;
		}
	}
	/// <summary>
	/// Same as SetOffsetObjPosition except that false uses mOffsetBottom2, which sits 35 units
	/// lower than mOffsetBottom.
	/// </summary>
	public void SetOffsetMemberObjPosition(bool isCenter)
	{
		if (isCenter) {
			OffsetObj.localPosition = mOffsetCenter;
		} else {
			OffsetObj.localPosition = mOffsetBottom2;
		}
	}

	void Update () {
	
	}
}
}
