/*
 * Routes clicks on the member advancement and member selection buttons to actions chosen by the
 * clicked object's name. Awake makes BtnClick the object's click handler, and BtnClick switches on
 * obj.name, so names not listed are ignored. Most handlers post a numbered game message through
 * DepotMessage. AdvancedBtn instead builds a TCM_MEMBER_JOINUP request from the member on the open
 * MembersAdvancedUI and the statically held selected member IDs, and sends it through GameManager.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TankUnity{
public class AdvancedOnClickBtn : MonoBehaviour {
    private static Dictionary<string ,int> ea;
    void Awake() {
        // Assigning onClick replaces any handler already set on this object's listener rather than
        // adding to it.
        UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(BtnClick);
    }
    void Start() {
    
    }
    void Update (){
    
    }
    void BtnClick(GameObject obj) {
        if (null == obj) {
            Debug.Log("**************  MembersAdvancedUI Click Button Is NULL ***************");
        }
        switch (obj.name) {
            case "AdvancedBtn":
                AdvancedBtn();
                break;
             case "SelectExpendBtn":
                SelectExpendBtn();
                break;
            case "AdvancedCloseBtn":
                AdvancedCloseBtn();
                break;
            case "MembersSelectCloseBtn":
                MembersSelectCloseBtn();
                break;
            case "MembersSelectDetermineBtn":
                MembersSelectDetermineBtn();
                break;
            case "MembersSelectRecruitBtn":
                MembersSelectRecruitBtn();
                break;
            case "MebalTipsBtn":
                MebalTipsBtn();
                break;
        }
    }

    void AdvancedBtn()
    {
        // Id0 is the member being advanced; Id1 receives every ID in
        // MembersAdvancedUI.mSelectMembersID in enumeration order.
        PROTO_MEMBER.TCM_MEMBER_JOINUP sMember = new PROTO_MEMBER.TCM_MEMBER_JOINUP();
        sMember.Id0 = MembersAdvancedUI.mMembersAdvancedUI.mInfo.Id;
        foreach (string sId in MembersAdvancedUI.mSelectMembersID)
        {
            sMember.Id1.Add(sId);
        }
        MessageObject sObject = new MessageObject();
        // Type 40 is the same type that MemberChooseUI uses for member select requests, which pair
        // it with command 0 instead of 8.
        sObject.mType = 40;
        sObject.mCmd = 8;
        sObject.mObj = sMember;
        GameManager.SendMessage(SendType.Send_Depot, sObject);
    }
    void SelectExpendBtn()
    {
        DepotMessage.SendGameMessage(170);
    }

    void AdvancedCloseBtn()
    {
        DepotMessage.SendGameMessage(169);
    }

    void MebalTipsBtn()
    {
        MemberSkillDetail.sMemberSkillDetail.InitMedal();
    }

    void MembersSelectCloseBtn()
    {
        DepotMessage.SendGameMessage(173);
    }

    void MembersSelectDetermineBtn()
    {
        // Confirming the selection posts the same message, 173, as closing it.
        DepotMessage.SendGameMessage(173);
    }

    void MembersSelectRecruitBtn()
    {
        DepotMessage.SendGameMessage(174);
        // The recruit screen opens only if its static instance exists; message 174 is posted
        // either way.
        if (MemberZhaoMuMainUI.mMainUI)
        {
            MemberZhaoMuMainUI.mMainUI.Show();
        }
    }
}
}
