/*
 * Static helpers shared by the UI code: text prompts, message boxes, window open and close timing,
 * page and tab switching, and star rows. The prompt and message-box methods turn text ids into
 * strings with LanguageConfig. They then hand the result to the singletons TextManager.instance or
 * MessageBoxUIManager.instance, which must exist before any call. The window methods are
 * coroutines that run caller callbacks around a UIPlayTween and wait
 * GameDefine.WindowMoveDuration. The tab helpers find the active part by comparing each
 * GameObject's name with the part value's ToString().
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataStyle;

public class UIHelper : MonoBehaviour
{
    /// <summary>
    /// No-argument callback that the window coroutines run before the tween starts or after it
    /// ends.
    /// </summary>
    public delegate void WindowEvent();

    /// <summary>
    /// The tier tables run in parallel: index n gives the filled sprite in spritsStar, the unfilled
    /// sprite in spritsEmpty and the scale in spritsDimensions. ShowCarStar and ShowCardStar clamp
    /// their tier to the length of spritsStar.
    /// </summary>
    static string[] spritsStar = new string[] { "star_h_5", "crown_icon", "star_cash" };
    static string[] spritsEmpty = new string[] { "star_h_6", "crown_icon_1", "star_cash_1" }; 

    /// <summary>
    /// Scale for each tier, applied by ShowCardStar after the sprite is reset to its native size,
    /// so 0.7 turns a 40x40 sprite into 28x28.
    /// </summary>
    static float[] spritsDimensions = new float[] { 0.7f, 0.7f, 0.7f };

    public static void PopPromptMessage(int ID, TextType Type = TextType.None)
    {
        // With TextType.None the text type comes from the language entry; any other value
        // overrides it.
        TextType mtype;
        LanguageInfo info = LanguageConfig.GetTextInfo(ID);
        if (Type == TextType.None)
            mtype = info.Type;
        else
            mtype = Type;

        TextManager.instance.AddText(info.Text, mtype);
    }

    /// <summary>
    /// The type passes straight through here, None included, because there is no language entry to
    /// take a default from.
    /// </summary>
    public static void PopPromptMessage(string value, TextType Type = TextType.None)
    {
        TextManager.instance.AddText(value, Type);
    }

    public static void PopPromptMessage(int ID, string value, TextType Type = TextType.None)
    {
        TextType mtype;
        LanguageInfo info = LanguageConfig.GetTextInfo(ID);
        if (Type == TextType.None)
            mtype = info.Type;
        else
            mtype = Type;

        // The caller's value is put into the looked-up text by Helper.ConvertReplaceString before
        // it is shown.
        string mstr = Helper.ConvertReplaceString(info.Text, value);
        TextManager.instance.AddText(mstr, mtype);
    }

    public static void PopPromptMessage(int ID, List<string> strList, TextType Type = TextType.None)
    {
        TextType mtype;
        LanguageInfo info = LanguageConfig.GetTextInfo(ID);
        if (Type == TextType.None)
            mtype = info.Type;
        else
            mtype = Type;

        // Same as the single-value overload, but a list of strings is put into the text.
        string mstr = Helper.ConvertReplaceString(info.Text, strList);
        TextManager.instance.AddText(mstr, mtype);
    }

    /// <summary>
    /// Each OpenMessageBox overload builds a MessageBoxEventNote for MessageBoxUIManager.instance,
    /// with the text, the two callbacks and the button layout, and hands it to MessageBoxShow.
    /// </summary>
    public static void OpenMessageBox(int textid, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, bool needeffect = false)
    {
        string text = LanguageConfig.GetText(textid);
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, OnCloseFunc, OnOkFunc, _eMBTN, needeffect));
    }

    public static void OpenMessageBox(string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, bool needeffect = false)
    {
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, OnCloseFunc, OnOkFunc, _eMBTN, needeffect));
    }

    /// <summary>
    /// A box with only a confirm button and no callbacks, e.g. the level-up note.
    /// </summary>
    public static void OpenMessageBox(string text)
    {
        OpenMessageBox(text, null, null, MessageBtnType.eMBT_Single);
    }

    /// <summary>
    /// A cancel/confirm box.
    /// </summary>
    public static void OpenMessageBox(string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc)
    {
        OpenMessageBox(text, OnCloseFunc, OnOkFunc, MessageBtnType.eMBT_Choose);
    }

    public static void OpenMessageBox(OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, AwardInfo info,int titleid = 0)
    {
        // A titleid of 0 means none was given, so text id 100166 is used instead.
        if (titleid == 0) {
            titleid = 100166;
        }
        string text = LanguageConfig.GetText(titleid);

        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, OnCloseFunc, OnOkFunc, MessageBtnType.eMBT_Choose,info));
    }

    public static void OpenMessageBox(OnBoxFunc OnOkFunc, AwardInfo info, string text="")
    {
        // Null and empty text both fall back to text id 100166. Only OnOkFunc is wired, on a
        // single-button box.
        if (string.IsNullOrEmpty(text))
        {
            text = LanguageConfig.GetText(100166);
        }
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, null, OnOkFunc, MessageBtnType.eMBT_Single, info));
    }

    /// <summary>
    /// CancelBtn and YesBtn are text ids for the button labels. They are looked up here and passed
    /// with a trailing true to the note.
    /// </summary>
    public static void OpenMessageBox(int textid, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN,int CancelBtn, int YesBtn)
    {
        string text = LanguageConfig.GetText(textid);
        string yes = LanguageConfig.GetText(YesBtn);
        string cancel = LanguageConfig.GetText(CancelBtn);
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, OnCloseFunc, OnOkFunc, _eMBTN, cancel, yes, true));
    }

    public static void OpenMessageBox(string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, int CancelBtn, int YesBtn)
    {
        string yes = LanguageConfig.GetText(YesBtn);
        string cancel = LanguageConfig.GetText(CancelBtn);
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, text, OnCloseFunc, OnOkFunc, _eMBTN, cancel, yes, true));
    }

    /// <summary>
    /// 选择性质物品面板
    /// </summary>
    /// <param name="OnCloseFunc"></param>
    /// <param name="OnOkFunc"></param>
    /// <param name="_eMBTN"></param>
    /// <param name="defaultids"></param>
    public static void OpenMessageBox(OnBoxFunc OnCloseFunc, OnBoxChooseFunc OnOkFunc, MessageBtnType _eMBTN, List<int> defaultids)
    {
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, OnCloseFunc, OnOkFunc, _eMBTN, defaultids));
    }

    public static void OpenMessageBox(OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBoxType _eMBT, int goodsid)
    {
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, OnCloseFunc, OnOkFunc, _eMBT, goodsid));
    }
   
    public static void OpenMessageBox(OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBoxType _eMBT)
    {
        MessageBoxUIManager.instance.MessageBoxShow(new MessageBoxEventNote(MessageBoxUIManager.instance, OnCloseFunc, OnOkFunc, _eMBT));
    }

    public static void OpenLackCashMessageBox()
    {
        // Indexes UIMain's panel dictionary directly, so PanelState.ShopPanel must be registered
        // or the indexer throws KeyNotFoundException.
        ShopUIManager mShopUIManager = UIMain.instance.UIManagerDic[PanelState.ShopPanel].curInstance<ShopUIManager>();
        // Choosing OK opens the shop's buy-cash section. Closing the box has no callback.
        OpenMessageBox(100061, null, new OnBoxFunc(mShopUIManager.OpenBuyCashPart), MessageBtnType.eMBT_Choose);
    }

    public static void PromptReLogin(byte type)
    {
        IGameMainLogicHandler mGameMainLogicHandler = ModuleManager.GetGameMainLogicHandler();
        // Closes any open box first, so the relogin prompt shows alone.
        MessageBoxUIManager.instance.Close();
        // Types 1, 2 and 4 give a two-button box: closing logs out and OK retries the login. Types
        // 3, 5 and 6 give one button that logs out. Types 7 and 8 use eMBT_NoAll with no
        // callbacks. Any other value only closes the current box.
        switch (type)
        {
            case 1:
                UIHelper.OpenMessageBox(100086, new OnBoxFunc(mGameMainLogicHandler.LogOutGame), new OnBoxFunc(mGameMainLogicHandler.NIReLogin), MessageBtnType.eMBT_Choose,100004,100005);
                break;
            case 2:
                UIHelper.OpenMessageBox(100085, new OnBoxFunc(mGameMainLogicHandler.LogOutGame), new OnBoxFunc(mGameMainLogicHandler.NIReLogin), MessageBtnType.eMBT_Choose,100004,100005);
                break;
            case 3:
                UIHelper.OpenMessageBox(100087, null, new OnBoxFunc(mGameMainLogicHandler.LogOutGame), MessageBtnType.eMBT_Single,100004,100004);
                break;
            case 4:
                UIHelper.OpenMessageBox(100088, new OnBoxFunc(mGameMainLogicHandler.LogOutGame), new OnBoxFunc(mGameMainLogicHandler.NIReLogin), MessageBtnType.eMBT_Choose, 100004, 100005);
                break;
            case 5:
                UIHelper.OpenMessageBox(100086, null, new OnBoxFunc( mGameMainLogicHandler.LogOutGame), MessageBtnType.eMBT_Single, 100004, 100004);
                break;
            case 6:
                UIHelper.OpenMessageBox(100084, null, new OnBoxFunc(mGameMainLogicHandler.LogOutGame), MessageBtnType.eMBT_Single, 100004, 100004);
                break;
            case 7:
                UIHelper.OpenMessageBox(100084, null, null, MessageBtnType.eMBT_NoAll, 100004, 100004);
                break;
            case 8:
                UIHelper.OpenMessageBox(100024, null, null, MessageBtnType.eMBT_NoAll, 100004, 100004);
                break;
        }
    }

    /// <summary>
    /// A coroutine that does nothing until run with StartCoroutine. It waits for the end of the
    /// frame, runs event_1, plays the tween forward, waits WindowMoveDuration seconds, then runs
    /// event_2. Every step skips a null argument.
    /// </summary>
    public static IEnumerator OnWindowOpen(WindowEvent event_1, UIPlayTween mTween, WindowEvent event_2)
    {
        yield return new WaitForEndOfFrame();
        if (event_1 != null)
            event_1();

        if (mTween != null)
            mTween.Play(true);

        yield return new WaitForSeconds(GameDefine.WindowMoveDuration);

        if (event_2 != null)
            event_2();
    }

    /// <summary>
    /// The open with nothing to run after the tween.
    /// </summary>
    public static IEnumerator OnWindowOpen(WindowEvent event_1, UIPlayTween mTween)
    {
        // Returns the three-argument enumerator directly, so the caller still has to start it as a
        // coroutine.
        return OnWindowOpen(event_1, mTween, null);
    }

    /// <summary>
    /// 部件关闭，适用于 关闭整个UI界面
    /// </summary>
    /// <param name="event_1"></param>
    /// <param name="mTween"></param>
    /// <param name="event_2"></param>
    /// <returns></returns>
    public static IEnumerator OnWindowClose(WindowEvent event_1, UIPlayTween mTween, WindowEvent event_2)
    {
        // Unlike the open coroutine, event_1 runs at once with no end-of-frame wait, and the tween
        // then plays backward.
        if (event_1 != null)
            event_1();

        if (mTween != null)
        {
            mTween.Play(false);
        }

        yield return new WaitForSeconds(GameDefine.WindowMoveDuration);

        if (event_2 != null)
            event_2();
    }

    /// <summary>
    /// Same as the close coroutine above, except the wait before event_2 is the caller's
    /// moveDuration instead of GameDefine.WindowMoveDuration.
    /// </summary>
    public static IEnumerator OnWindowClose(WindowEvent event_1, UIPlayTween mTween, WindowEvent event_2,float moveDuration)
    {
        if (event_1 != null)
            event_1();

        if (mTween != null){
            mTween.Play (false);
        }

        yield return new WaitForSeconds(moveDuration);

        if (event_2 != null)
            event_2();
    }
    /// <summary>
    /// 部件切换，适用于 需要经常切换界面 如弹出窗口的切换
    /// </summary>
    /// <param name="mTween"></param>
    /// <returns></returns>
    public static IEnumerator OnWindowChange(UIPlayTween mTween)
    {
        yield return new WaitForEndOfFrame();
        if (mTween != null)
            mTween.Play(false);

        // Plays the tween backward, waits half the window move time, then plays it forward again,
        // so a window leaves and comes back in one move time.
        yield return new WaitForSeconds(GameDefine.WindowMoveDuration / 2);
        if (mTween != null)
            mTween.Play(true);
    }

    /// <summary>
    /// 隐藏显示 底部翻页按钮
    /// </summary>
    /// <param name="LastPageBtn"></param>
    /// <param name="NextPageBtn"></param>
    /// <param name="curpage"></param>
    /// <param name="totalpage"></param>
    public static void ChangPageBtnShowHide(UIScrollView ScrollView,GameObject LastPageBtn, GameObject NextPageBtn, int curpage,int totalpage,bool needReset = true)
    {
        // Pages count from 1. The checks below set both buttons in every case: Last shows only
        // when curpage > 1, and Next only when curpage < totalpage. For example, page 1 of 3 hides
        // Last and shows Next, and page 3 of 3 hides Next.
        if (totalpage <= 1)
        {
            LastPageBtn.SetActive(false);
            NextPageBtn.SetActive(false);
        }

        if (curpage <= 1)
        {
            LastPageBtn.SetActive(false);
        }
        else
        {
            LastPageBtn.SetActive(true);
        }

        if (curpage >= totalpage)
        {
            NextPageBtn.SetActive(false);
        }
        else
        {
            NextPageBtn.SetActive(true);
        }

		// The scroll view is reset only when one is given and needReset is true. Pass false to
		// keep the current scroll position.
		if(ScrollView != null && needReset){
			ScrollView.ResetPosition();
		}
    }

    public static void SetToggleValue<T>(List<UIToggle> Toggles, T CurPart, bool needchange = true)
    {
        UILabel mPartText;
        UISprite mCheckedSprite;
        for (int i = 0; i < Toggles.Count; i++)
        {
            mPartText = Toggles[i].GetComponentInChildren<UILabel>();
            // Each toggle must have a direct child named "Checkmark" with a UISprite. The label is
            // optional and found among the children.
            mCheckedSprite = Toggles[i].transform.FindChild("Checkmark").GetComponent<UISprite>();
            // A toggle is the current one when its GameObject name equals CurPart.ToString(), for
            // example an enum value's name.
            if (Toggles[i].name.Equals(CurPart.ToString()))
            {
                Toggles[i].value = true;
                // With needchange false, label colours are left alone and only the toggle value
                // and checkmark alpha change.
                if (mPartText != null && needchange)
                {
                    mPartText.color = ColorConfig.GameColorDic[ColorType.Type_12];
                }
                if (mCheckedSprite != null)
                {
                    mCheckedSprite.alpha = 1;
                }
            }
            else
            {
                Toggles[i].value = false;
                if (mPartText != null && needchange)
                {
                    mPartText.color = ColorConfig.GameColorDic[ColorType.Type_1];
                }
                if (mCheckedSprite != null)
                {
                    mCheckedSprite.alpha = 0;
                }
            }
        }
    }

    /// <summary>
    /// 激活按钮下方对应的面板，其他的都隐藏
    /// </summary>
    /// <param name="Toggles"></param>
    /// <param name="CurPart"></param>
    public static void SetToggleActive<T>(List<UIToggle> Toggles, T CurPart)
    {
        for (int i = 0; i < Toggles.Count; i++)
        {
            // Uses the same name match as SetToggleValue: only the toggle named after CurPart
            // stays active.
            if (Toggles[i].name == CurPart.ToString())
                Toggles[i].gameObject.SetActive(true);
            else
                Toggles[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 切换面板，在切换之前已经调用的对应的设置
    /// </summary>
    /// <param name="CurPart"></param>
    /// <param name="PanelPartDic"></param>
    public static void ChangPanelPart<T>(T AimPart, ref T CurPart, Dictionary<T, GameObject> PanelPartDic,List<UIToggle> Toggles, bool isReverse = false)
    {
        // Toggles are updated before the early return, so a click on the current tab still
        // refreshes the toggle look.
        if (Toggles != null)
        {
            SetToggleValue(Toggles, AimPart);
        }

        if (AimPart.Equals(CurPart))
            return;

        // The outgoing part plays its TweenPosiHelper leave tween, or EReverse when isReverse is
        // true. Without a tween it is simply deactivated. A part missing from the dictionary is
        // skipped.
        if (PanelPartDic.ContainsKey(CurPart))
        {
            TweenPosiHelper mTween = PanelPartDic[CurPart].GetComponent<TweenPosiHelper>();
            if(mTween != null)
            {
                if (!isReverse)
                {
                    mTween.Leavel();
                    Debuger.Log(PanelPartDic[CurPart].name + "Leavel");
                }
                else
                {
                    mTween.EReverse();
                    Debuger.Log(PanelPartDic[CurPart].name + "EReverse");
                }
            }
            else
            {
                PanelPartDic[CurPart].SetActive(false);
                Debuger.Log(PanelPartDic[CurPart].name + "SetActivefalse");
            }
        }

        // The incoming part mirrors this: Enter, or LReverse when isReverse is true, or
        // SetActive(true) when it has no tween.
        if (PanelPartDic.ContainsKey(AimPart))
        {
            TweenPosiHelper mTween = PanelPartDic[AimPart].GetComponent<TweenPosiHelper>();
            if (mTween != null)
            {
                if(!isReverse)
                {
                    mTween.Enter();
                    Debuger.Log(PanelPartDic[AimPart].name + "Enter");
                }
                else
                {
                    mTween.LReverse();
                    Debuger.Log(PanelPartDic[AimPart].name + "LReverse");
                }
            }
            else
            {
                PanelPartDic[AimPart].SetActive(true);
                Debuger.Log(PanelPartDic[AimPart].name + "SetActivetrue");
            }
        }

        // CurPart is a ref, so the caller's stored current part moves to AimPart only after both
        // transitions have started.
        CurPart = AimPart;
    }
    
    /// <summary>
    /// Type values not listed in the switch leave the row unchanged.
    /// </summary>
    public static void ShowStars(Transform obj, int num, ShowStarType Type)
    {
        switch (Type)
        {
            case ShowStarType.CarStar:
                ShowCarStar(obj, num);
                break;
            case ShowStarType.GradeStar:
                ShowGradeStar(obj, num);
                break;
            case ShowStarType.LevelStar:
                ShowLevelStar(obj, num);
                break;
            case ShowStarType.CardStar:
                ShowCardStar(obj, num);
                break;
        }
    }

    static void ShowCarStar(Transform obj,int num)
    {
        // Spreads num over the row: mnum is how many slots are filled in the current tier, and
        // mpic is the tier. For example, with 5 children, 7 gives 2 filled slots in tier 1, and 10
        // gives a remainder of 0.
        int mnum = num % obj.childCount;
        int mpic = num / obj.childCount;
        // An exact multiple shows a full row of the lower tier rather than an empty row of the
        // next one: 10 over 5 slots becomes 5 filled in tier 1. A num of 0 stays at tier 0 with
        // every slot empty.
        if (mnum == 0 && num > 0)
        {
            mnum = obj.childCount;
            mpic--;
        }
        // Clamps the tier to the table range, so counts past the top tier keep the top tier's
        // sprites with the remainder filled.
        mpic = Mathf.Clamp(mpic, 0, spritsStar.Length-1);

        UISprite mUISprite;
        for (int i = 0; i < obj.childCount; i++)
        {
            mUISprite = obj.GetChild(i).GetComponent<UISprite>();
            if (i < mnum)
            {                
                mUISprite.spriteName = spritsStar[mpic];
            }
            else
            {                
                mUISprite.spriteName = spritsEmpty[mpic];
            }
            // Sizes each sprite to its native pixel size after the name change, since filled and
            // empty sprites can differ in size.
            mUISprite.MakePixelPerfect();
        }
    }

    static void ShowCardStar(Transform obj, int num)
    {
        int mnum = num % obj.childCount;
        int mpic = num / obj.childCount;
        if (mnum == 0 && num > 0)
        {
            mnum = obj.childCount;
            mpic--;
        }
        mpic = Mathf.Clamp(mpic, 0, spritsStar.Length - 1);

        UISprite mUISprite;
        for (int i = 0; i < obj.childCount; i++)
        {
            mUISprite = obj.GetChild(i).GetComponent<UISprite>();
            if (i < mnum)
            {
                mUISprite.spriteName = spritsStar[mpic];
            }
            else
            {
                mUISprite.spriteName = spritsEmpty[mpic];
            }
            mUISprite.MakePixelPerfect();
            // Scaling comes after MakePixelPerfect, so each call scales from the native size and
            // repeated calls do not shrink the sprites further.
            mUISprite.SetDimensions((int)(mUISprite.width * spritsDimensions[mpic]), (int)(mUISprite.height * spritsDimensions[mpic]));
        }
    }

    static void ShowGradeStar(Transform obj,int num)
    {
        // Caps num at the slot count. The first num sprites are enabled and the rest disabled, so
        // 0 or a negative number hides them all.
        if (num > obj.childCount)
            num = obj.childCount;
        UISprite mUISprite;
        for (int i = 0; i < obj.childCount; i++)
        {
            mUISprite = obj.GetChild(i).GetComponent<UISprite>();
            if (i < num)
            {
                mUISprite.enabled = true;
            }
            else
            {
                mUISprite.enabled = false;
            }
        }
    }

    /// <summary>
    /// Swaps filled and empty sprite names on every slot instead of hiding the unfilled ones.
    /// </summary>
    static void ShowLevelStar(Transform obj,int num)
    {
        if (num > obj.childCount)
            num = obj.childCount;
        UISprite mUISprite;
        for (int i = 0; i < obj.childCount; i++)
        {
            mUISprite = obj.GetChild(i).GetComponent<UISprite>();
            if (i < num)
            {
                mUISprite.spriteName = "star_h_5";
            }
            else
            {
                mUISprite.spriteName = "star_h_6";
            }
        }
    }

    public static string GetStarCardBack(int num)
    {
        return "Card_Back";
    }

    public static string GetFragmentBack(int num)
    {
        string bg;
        // Values 1 to 4 each pick their own fragment background, and any other value falls back to
        // the level-4 sprite.
        switch (num)
        {
            case 1:
                bg = "fragment_icon_1";
                break;
            case 2:
                bg = "fragment_icon_2";
                break;
            case 3:
                bg = "fragment_icon_3";
                break;
            case 4:
                bg = "fragment_icon_4";
                break;
            default:
                bg = "fragment_icon_4";
                break;
        }
        return bg;
    }

    public static int GetBuyGoodsNum()
    {
        // Returns the quantity held by the message-box manager, which is the amount picked in the
        // box.
        return MessageBoxUIManager.instance.BuyGoodsNum;
    }
}
