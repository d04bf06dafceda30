/*
 * Drives a settings window made of four switchable sections. It opens and closes through tweened
 * coroutines and sends each button to the scene logic handler: logout, account binding, password
 * change, operate mode, music, sound and activation-card exchange. OnStartInit registers the
 * section objects in PanelPartDic and caches the message box manager. The bind, password and card
 * callbacks later read their text from that message box's inputs. Those callbacks set
 * CurOnOperateOK and CurOnOperateFail only after the handler accepts the request.
 * OpenChangeOperateModePart jumps straight to section 2 and shifts a toggle, and ClosePanelBtn
 * undoes that shift through CloseChangOperateModePart.
 */
using UnityEngine;
using System.Collections.Generic;


public class SettingUIManager : BaseUIManager
{
	public GameObject SettingPanel;
	public UIPlayTween SettingTween;
	
	public GameObject PanelPart_1;
	public GameObject PanelPart_2;
	public GameObject PanelPart_3;
	public GameObject PanelPart_4;
	public List<UIToggle> PanelToggles;

	public List<UIToggle> OperateModeToggles;
	public UIToggle MusicToggle;
	public UIToggle SoundToggle;

	public GameObject PanelMask;

	public MessageBoxUIManager mMessageBoxUIManager;



	protected override void OnAwakeInit()
	{
	}


	// Use this for initialization
	protected override void OnStartInit()
	{
		SettingUIBtn.Manager = this;

		// Cached here because BoundAccount, ChangePassword and ExchangeActiveCard read their input
		// text from this manager's MesInputs.
		mMessageBoxUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.MessageBoxPanel].curInstance<MessageBoxUIManager>();

		// UIHelper.ChangPanelPart looks sections up by these keys, so each PanelShowPart used with
		// ChangePanelPart needs an entry here.
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
		PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
		HideUI();
	}

	protected override void OnOpen()
	{
		ShowUI();

		PanelMask.SetActive(true);

		StartCoroutine(UIHelper.OnWindowOpen(null, SettingTween));
		// Every open lands on Part_1; if Part_1 is already current, ChangePanelPart returns
		// without doing anything.
		ChangePanelPart(DataStyle.PanelShowPart.Part_1);
	}

	protected override void OnClose()
	{
		ShowUI();

		StartCoroutine(UIHelper.OnWindowClose(null, SettingTween, HideUI));
	}

	protected override void OnOverLoading()
	{
		OperateModeToggleInit();
		AudioToggleInit();
	}

	public void ChangPanelPartBtn(string name)
	{
		// The button name must match a PanelShowPart member exactly, for example "Part_3", or
		// Enum.Parse throws.
		DataStyle.PanelShowPart Part = (DataStyle.PanelShowPart)System.Enum.Parse(typeof(DataStyle.PanelShowPart), name);
		ChangePanelPart(Part);
	}

	public void LogOutGameBtn()
	{
		UIHelper.OpenMessageBox(100240, null, ModuleManager.GetSceneMainLogicHandler().LogOutGame, MessageBtnType.eMBT_Choose);
	}

	public void BoundAccountBtn()
	{
		// An already bound account only gets a prompt with text 100234 filled with the account
		// name, and no dialog opens.
		if(GameData.instance.HaveAccountBuind)
		{
			UIHelper.PopPromptMessage(System.String.Format(LanguageConfig.GetText(100234), GameData.instance.Account), DataStyle.TextType.None);
			
			return;
		}

		List<int> BtnStrs = new List<int>();
		BtnStrs.Add(100138);
		BtnStrs.Add(100139);
		// BoundAccount runs as the confirm callback and reads inputs 0 and 1 of the box.
		UIHelper.OpenMessageBox(null, BoundAccount, MessageBtnType.eMBT_Choose, BtnStrs);
	}

	public void ChangePasswordBtn()
	{
		// This is the reverse of binding: a password can only be changed once an account is bound,
		// otherwise prompt 100221 is shown.
		if(!GameData.instance.HaveAccountBuind)
		{
			UIHelper.PopPromptMessage(100221, DataStyle.TextType.None);
			
			return;
		}
		
		List<int> BtnStrs = new List<int>();
		BtnStrs.Add(100139);
		UIHelper.OpenMessageBox(null, ChangePassword, MessageBtnType.eMBT_Choose, BtnStrs);
	}

	public void ChangeOperateModeBtn(string name)
	{
		// Parsed the same way as section names, so the name must equal a CarControllType member.
		DataStyle.CarControllType mCarControllType = (DataStyle.CarControllType)System.Enum.Parse(typeof(DataStyle.CarControllType), name);
		ModuleManager.GetSceneMainLogicHandler().ChangeOperateMode(mCarControllType, true);
	}

	public void SetMusicBtn()
	{
		// Flips the current state held in GameData, so repeated presses alternate between close
		// and open.
		if(GameData.IsMusicON)
		{
			ModuleManager.GetSceneMainLogicHandler().CloseMusic();
		}
		else
		{
			ModuleManager.GetSceneMainLogicHandler().OpenMusic();
		}
	}

	public void SetSoundBtn()
	{
		if(GameData.IsSoundON)
		{
			ModuleManager.GetSceneMainLogicHandler().CloseSound();
		}
		else
		{
			ModuleManager.GetSceneMainLogicHandler().OpenSound();
		}
	}

	public void OpenNoticeBtn()
	{
		mUIMain.ChangPanelState(DataStyle.PanelState.NoticePanel);
	}

	public void OpenProducersPanelBtn()
	{
		mUIMain.ChangPanelState(DataStyle.PanelState.ProducersPanel);
	}

	public void ClosePanelBtn()//part2
	{
		// Acts only while section 2 is shown, and only when UIMain's current state differs from
		// this panel's SelfState.
		if(CurPanelPart != DataStyle.PanelShowPart.Part_2) return;
		
		if(mUIMain.CurPanelState != SelfState)
		{
			Close();
			PanelMask.SetActive(false);
			CloseChangOperateModePart();
		}
	}

	public void ExchangeActiveCardBtn()
	{
		List<int> BtnStrs = new List<int>();
		BtnStrs.Add(100491);
		UIHelper.OpenMessageBox(null, ExchangeActiveCard, MessageBtnType.eMBT_Choose, BtnStrs);
	}

	void ChangePanelPart(DataStyle.PanelShowPart Part)
	{
		// Returning early keeps LastPanelPart from being overwritten with the part already shown.
		if(Part == CurPanelPart) return;

		LastPanelPart = CurPanelPart;
		UIHelper.ChangPanelPart(Part, ref CurPanelPart,  PanelPartDic, PanelToggles);
		
		switch(Part)
		{
		case DataStyle.PanelShowPart.Part_1:
			break;
		case DataStyle.PanelShowPart.Part_2:
			// Section 2 holds the audio toggles, so their start values are refreshed from GameData
			// each time it is shown.
			AudioToggleInit();
			break;
		case DataStyle.PanelShowPart.Part_3:
			break;
		case DataStyle.PanelShowPart.Part_4:
			break;
		case DataStyle.PanelShowPart.Part_5:
			
			break;
		}
	}

	bool BoundAccount()
	{
		// Returns false without calling the handler while another request is in progress; it also
		// returns false when the handler refuses the request.
		if(IsOperating) return false;

		string UserID = mMessageBoxUIManager.MesInputs[0].label.text;
		string Password = mMessageBoxUIManager.MesInputs[1].label.text;

		if(!ModuleManager.GetSceneMainLogicHandler().AccountBuind(UserID, Password))
		{
			return false;
		}

		// The result handlers are set only after the request was accepted, so BoundAccountOK's
		// prompt belongs to this request.
		CurOnOperateOK = BoundAccountOK;
		CurOnOperateFail = DefaultOperateFail;

		return true;
	}

	void BoundAccountOK()
	{
		UIHelper.PopPromptMessage(100140, DataStyle.TextType.None);
	}

	bool ChangePassword()
	{
		if(IsOperating) return false;
		
		string NewPassword = mMessageBoxUIManager.MesInputs[0].label.text;
		if(!ModuleManager.GetSceneMainLogicHandler().ChangePassword(NewPassword))
		{
			return false;
		}
		
		CurOnOperateOK = ChangePasswordOK;
		CurOnOperateFail = DefaultOperateFail;
		
		return true;
	}
	
	void ChangePasswordOK()
	{
		UIHelper.PopPromptMessage(100220, DataStyle.TextType.None);
	}

	void OperateModeToggleInit()
	{
		UIHelper.SetToggleValue<DataStyle.CarControllType>(OperateModeToggles, GameData.PlayerControllMode);
	}

	void AudioToggleInit()
	{
		// startsActive sets the value the toggle starts with, taken from GameData.
		MusicToggle.startsActive = GameData.IsMusicON;
		SoundToggle.startsActive = GameData.IsSoundON;
	}

	void CloseChangOperateModePart()
	{
		//对切换操作模式时隐藏的UI控件进行复位
		PanelToggles[1].transform.localPosition = new Vector3(-140, 225, 0);
		// Brings back every section toggle after OpenChangeOperateModePart, and restores
		// PanelToggles[1] to x = -140 from -300.
		foreach(var Toggle in PanelToggles)
		{
			Toggle.gameObject.SetActive(true);
		}
		
		// Applies the stored control mode to the race logic as the window closes.
		ModuleManager.GetRaceMainLogicHandler().ChangePlayerController(GameData.PlayerControllMode);
	}

	bool ExchangeActiveCard()
	{
		if(IsOperating) return false;
		
		string CodeStr = mMessageBoxUIManager.MesInputs[0].label.text;
		if(!ModuleManager.GetSceneMainLogicHandler().ExchangeActiveCard(CodeStr))
		{
			return false;
		}
		
		CurOnOperateOK = ExchangeActiveCardOK;
		CurOnOperateFail = DefaultOperateFail;
		
		return true;
	}
	
	void ExchangeActiveCardOK()
	{
		UIHelper.PopPromptMessage(100492, DataStyle.TextType.None);
	}
	
	//==============Logic==============//
	public void OpenChangeOperateModePart()
	{
		Open ();
		ChangePanelPart(DataStyle.PanelShowPart.Part_2);
		UIHelper.SetToggleActive(PanelToggles, DataStyle.PanelShowPart.Part_2);
		// Moves the second toggle from its normal x of -140 to -300; CloseChangOperateModePart
		// puts it back.
		PanelToggles[1].transform.localPosition = new Vector3(-300, 225, 0);
	}
}
