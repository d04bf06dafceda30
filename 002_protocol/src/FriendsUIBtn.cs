/*
 * Forwards friend-panel clicks to one static FriendsUIManager, picking the method from the Button
 * value set per instance. Actions on a particular friend or request pass the GameObject's name:
 * apply, agree, refuse, delete, visit, chat, invite to visit, give action force, and send mail.
 * Mode switches, search, paging, the invite code and the Weibo and Weixin invites take no
 * argument. Manager must be assigned before the first click.
 */
using UnityEngine;

public class FriendsUIBtn : UIBtnBase 
{
	public enum BtnType
	{
		None=0,
		ChangPanelPartBtn=1,
		ChangLastPageBtn=2,
		ChangNextPageBtn=3,
		SearchPlayerInfoBtn=4,
		ApplyFriendBtn=5,
		AgreeFriendApplyBtn=6,
		RefuseFriendApplyBtn=7,
		DeleteOneFriendBtn=8,
		VisitFriendBtn=9,
		OpenPart_3ApplyBtn=10,
		PrivateChatWithFriendBtn=11,
		InviteFriendsByWeiboBtn=12,
		InviteFriendsByWeixinBtn=13,
		EnterDeleteModeBtn=14,
		ExitDeleteModeBtn=15,
		ChangeToSearchPartBtn=16,
		ExitSearchPartBtn=17,
		InviteVisitBtn=18,
		GiveActionForceToVisitorBtn=19,
        SetInviteCodeBtn=20,
        SendMailToFriendBtn=21,
	}
	public BtnType Button;
	public static  FriendsUIManager Manager;
	
	public override void Start ()
	{
		// Two-digit types make longer names: "Row" with InviteVisitBtn (18) gives "Row6018", and
		// with ChangPanelPartBtn (1) gives "Row601".
		ButtonName=name+60+(int)Button;
		base.Start ();
	}
	
	#region BtnEvent
	public override void OnClick ()
	{
		base.OnClick ();
		switch(Button)
		{
		case BtnType.None:
			break;
		case BtnType.ChangPanelPartBtn:
			Manager.ChangPanelPartBtn(name);
			break;
		case BtnType.ChangLastPageBtn:
			Manager.ChangLastPageBtn();
			break;		
		case BtnType.ChangNextPageBtn:
			Manager.ChangNextPageBtn();
			break;
		
		case BtnType.SearchPlayerInfoBtn:
			Manager.SearchPlayerInfoBtn();
			break;
		case BtnType.ApplyFriendBtn:
			Manager.ApplyFriendBtn(name);
			break;
		case BtnType.AgreeFriendApplyBtn:
			Manager.AgreeFriendApplyBtn(name);
			break;
		case BtnType.RefuseFriendApplyBtn:
            Manager.RefuseFriendApplyBtn(name);
			break;
		case BtnType.DeleteOneFriendBtn:
			Manager.DeleteOneFriendBtn(name);
			break;
		case BtnType.VisitFriendBtn:
			Manager.VisitFriendBtn(name);
			break;
		case BtnType.OpenPart_3ApplyBtn:
			Manager.OpenPart_3ApplyBtn();
			break;
		
		case BtnType.PrivateChatWithFriendBtn:
			Manager.PrivateChatWithFriendBtn(name);
			break;
		
		case BtnType.InviteFriendsByWeiboBtn:
			// The manager methods for the two social invites drop the Btn suffix that the enum
			// names carry.
			Manager.InviteFriendsByWeibo();
			break;
		case BtnType.InviteFriendsByWeixinBtn:
			Manager.InviteFriendsByWeixin();
			break;
		// Entering and leaving delete mode are separate button types that call separate manager
		// methods.
		case BtnType.EnterDeleteModeBtn:
			Manager.EnterDeleteModeBtn();
			break;
		case BtnType.ExitDeleteModeBtn:
			Manager.ExitDeleteModeBtn();
			break;
		// Entering and leaving the search part likewise come as a pair of types.
		case BtnType.ChangeToSearchPartBtn:
			Manager.ChangeToSearchPartBtn();
			break;
		case BtnType.ExitSearchPartBtn:
			Manager.ExitSearchPartBtn();
			break;
		case BtnType.InviteVisitBtn:
			Manager.InviteVisitBtn(name);
			break;
		case BtnType.GiveActionForceToVisitorBtn:
			Manager.GiveActionForceToVisitorBtn(name);
			break;
        case BtnType.SetInviteCodeBtn:
            Manager.SetInviteCodeBtn();
            break;
        case BtnType.SendMailToFriendBtn:
            Manager.SendMailToFriendBtn(name);
            break;
		}
		
	}
	#endregion
}
