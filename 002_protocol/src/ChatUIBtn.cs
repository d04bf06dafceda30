/*
 * Forwards clicks from chat and mail buttons to one static ChatUIManager, which is shared by every
 * instance and must be assigned before any click. The Button value chosen on each instance selects
 * the manager method. Per-item actions such as deleting a chat record or replying to, reading,
 * opening or deleting a mail pass the GameObject's name. Paging and sending take no argument.
 */
using UnityEngine;

public class ChatUIBtn : UIBtnBase 
{
	public enum BtnType
	{
		None=0,
		ChangPanelPartBtn=1,
		ChangLastPageBtn=2,
		ChangNextPageBtn=3,
		BackLastPartBtn=4,
		OpenPart_3Btn=5,
		OpenPart_7Btn=6,
		OpenSendMailBtn=7,
		SendUserBroadBtn=8,
		SendPrivateChatBtn=9,
		DeleteOneChatRecordBtn=10,
		SendMailBtn=11,
		ReplyMailBtn=12,
		ReadMailBtn=13,
		DeleteMailBtn=14,
		CommentUserBroadBtn=15,
		OpenReadMailBtn=16,
	}
	public BtnType Button;
	public static  ChatUIManager Manager;
	
	public override void Start ()
	{
		// ButtonName is built by concatenation: name "Mail" with ReadMailBtn (13) gives
		// "Mail3013".
		ButtonName=name+30+(int)Button;
		base.Start ();
	}
	
	#region BtnEvent
	public override void OnClick ()
	{
		base.OnClick ();
		switch(Button)
		{
		// None ignores the click once the base handling has already run.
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
		
		case BtnType.BackLastPartBtn:
			Manager.BackLastPartBtn();
			break;
		case BtnType.OpenPart_3Btn:
			// OpenPart_3Btn and OpenPart_7Btn are separate types, and both hand over the
			// GameObject name.
			Manager.OpenPart_3Btn(name);
			break;
		case BtnType.OpenPart_7Btn:
			Manager.OpenPart_7Btn(name);
			break;
		case BtnType.OpenSendMailBtn:
			Manager.OpenSendMailBtn(name);
			break;
		
		case BtnType.SendUserBroadBtn:
			Manager.SendUserBroadBtn();
			break;
		case BtnType.CommentUserBroadBtn:
			Manager.CommentUserBroadBtn();
			break;
		case BtnType.SendPrivateChatBtn:
			Manager.SendPrivateChatBtn();
			break;
		case BtnType.DeleteOneChatRecordBtn:
			Manager.DeleteOneChatRecordBtn(name);
			break;

		case BtnType.SendMailBtn:
			Manager.SendMailBtn();
			break;
		case BtnType.ReplyMailBtn:
			Manager.ReplyMailBtn(name);
			break;
		case BtnType.ReadMailBtn:
			Manager.ReadMailBtn(name);
			break;
		case BtnType.DeleteMailBtn:
			Manager.DeleteMailBtn(name);
			break;
        case BtnType.OpenReadMailBtn:
            Manager.OpenReadMailBtn(name);
            break;
		}
		
	}
	#endregion
}
