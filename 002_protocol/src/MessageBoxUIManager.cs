/*
 * Drives one shared pop-up dialog panel with several variants: plain text, input fields, an award
 * list, a buy or sell quantity picker and a PVP cost prompt. A MessageBoxEventNote holds the text,
 * button labels, callbacks and variant for one dialog. Its ShowMessageBoxNote opens the manager,
 * passes text and callbacks through SetBoxPanelContent, then calls the matching Open...Panel
 * method to turn on that variant's sub-part. A request that arrives while the panel's GameObject
 * is active is queued. OnClose resets all panel state and then hands the oldest queued note to
 * MessageBoxShow. The confirm and cancel buttons end in OnComfirm and OnCancel.
 */
using UnityEngine; 
using System.Collections.Generic;
using System.Text;
using protocol;
using dataprotocol;

public class MessageBoxUIManager : BaseUIManager {
    #region 属性信息
    /// <summary>
    /// Cached singleton; set in OnAwakeInit, otherwise found lazily by the instance getter.
    /// </summary>
    static private MessageBoxUIManager minstance = null;

    /// <summary>
    /// Set true in OnOpen and false in BoxPanelCloseInit.
    /// </summary>
    public bool IsMessageBoxShow = false;

    public GameObject DarkProtect;
    public GameObject MessageBoxPanel;      //提示框
    public UIPlayTween MessageBoxTween;

    /// <summary>
    /// Template that GoodsBoxPanelInit instantiates once per awarded item.
    /// </summary>
    public AwardUIItem GoodsItem;
    public GameObject GetGoodsPart;         //获得物品
    public UILabel GetGoodsLabel;           //提示文本
    public Transform GetGoodsList;          //物品Grid

    public UIScrollView GetGoodsScrollView;
    public UIScrollView GetShowScrollView;

    /// <summary>
    /// Laid out by SetShow; cleared and moved back to the origin in BoxPanelCloseInit.
    /// </summary>
    public UIPosition ScroollerPosi; 

    public UILabel MesTextLabel;            //提示文本    

    public UILabel MesCenterYesLabel;       //中间确定文本
    public UILabel MesCancelLabel;          //取消按钮文本
    public UILabel MesYesLabel;             //右确定文本

    public GameObject MesCenterYesBtn;      //中间确定按钮
    public GameObject MesCancelBtn;         //取消按钮
    public GameObject MesYesBtn;            //右确定按钮

    public GameObject GoodsSell;            //物品的出售和购买
    public GameObject PvPPrompt;            //PVP消耗

    public UIInput BuyOrSellInput;
    public UILabel BuyOrSellLabel;          //数量
    public UILabel SellPrice;
    public UISprite SellIcon;
    public UILabel NumLabel;          //出售或购买
    public UILabel PriceLabel;        //单价或价格

    public UILabel PVPText;
    public UILabel PVPFreeTimes;
    public UILabel PVPCost;

    public List<UIInput> MesInputs;
    public GameObject BoxInput;               //输入GameObject

    public UIPlayTween StarPlayTween;         //播放
    public GameObject StarsRoot;              //星星盒子
    public List<GameObject> StarsList;        //显示出的星星个数

    /// <summary>
    /// 关闭消息框时需要加入的部件
    /// </summary>
    private GameObject m_AttachPart;

    /// <summary>
    /// 消息框事件，包过三种按钮。
    /// </summary>
    private OnBoxFunc m_OnCloseFunc;
    /// <summary>
    /// Plain callbacks always close the box. OnComfirm and OnCancel check these first.
    /// </summary>
    private OnBoxFunc m_OnOkFunc;
    /// <summary>
    /// The bool-returning callbacks decide whether the box closes: it closes only when they return
    /// true. All four callbacks are cleared in BoxPanelCloseInit so the next box does not inherit
    /// them.
    /// </summary>
    private OnBoxChooseFunc m_OnCancel;
    private OnBoxChooseFunc m_OnSureFunc;

    /// <summary>
    /// 奖励的addresources
    /// </summary>
    private List<AwardUIItem> AwardGoodsUIList;

    /// <summary>
    /// 获取显示位置的UI父节点
    /// </summary>
    private Transform GetShowPartFromObj;

    //单机多个出现排列顺序
    public UIGrid MessageGrid;

    /// <summary>
    /// Quantities parsed from BuyOrSellInput. The +/- buttons clamp them to at least 1, while the
    /// refresh methods clamp them to at least 0.
    /// </summary>
    public int SellGoodsNum = 0;
    public int BuyGoodsNum = 0;

    //消息队列
    private List<IMessageBoxEventShow> MBoxNoteList = new List<IMessageBoxEventShow>();

    //物品购买售卖
    private GoodsInfo CurGoodsInfo;
    private CntUserGoodsInfo CurCntGoodsInfo;

    //商店价格信息
    private CntGoodsMallInfo CurGoodsMallInfo;

    //当前的类型
    private MessageBoxType CurBoxType;

    /// <summary>
    /// Assigned in OnStartInit; the buy/sell and PVP variants read it.
    /// </summary>
    private GameData mGameData;

    /// <summary>
    /// Keeps the callback alive across OnClose, because BoxPanelCloseInit nulls the field before
    /// the callback can be invoked.
    /// </summary>
    private OnBoxFunc tempFunc = null;

    #endregion

    /// <summary>
    /// Returns the cached manager, or finds the panel clone by name and caches its component. If no
    /// such object exists, obj is null and GetComponent throws.
    /// </summary>
    public static MessageBoxUIManager instance
    {
        get
        {
            if (minstance == null)
            {
                GameObject obj = GameObject.Find("Anchor_MessageBoxPanel(Clone)");
                if (obj == null)
                    obj = GameObject.Find("Anchor_MessageBoxPanel(Clone)");
                minstance = obj.GetComponent<MessageBoxUIManager>();
            }
            return minstance;
        }
    }
    /// <summary>
    /// Registers this component as the singleton, so later instance reads skip the name lookup.
    /// </summary>
    protected override void OnAwakeInit()
    {
        minstance = this;
    }

    /// <summary>
    /// Creates the award list and registers with MessageBoxUIBtn, so award boxes need Start to have
    /// run first; the panel then starts hidden with stars off.
    /// </summary>
    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        AwardGoodsUIList = new List<AwardUIItem>();
        MessageBoxUIBtn.Manager = this;
        HideUI();
        StarsRoot.SetActive(false);
    }

    /// <summary>
    /// Every optional sub-part is hidden on open, so only the part the following Open...Panel call
    /// enables is shown.
    /// </summary>
    protected override void OnOpen()
    {
        ShowUI();
        BoxPanelOpenInit();
        IsMessageBoxShow = true;
    }

    /// <summary>
    /// Resets state first, then shows queued notes one at a time in arrival order.
    /// </summary>
    protected override void OnClose()
    {
        BoxPanelCloseInit();
        if (MBoxNoteList.Count > 0)
        {
            MessageBoxShow(MBoxNoteList[0]);
            MBoxNoteList.RemoveAt(0);
        }
    }

    /// <summary>
    /// A plain callback is copied to tempFunc, the box is closed, and then the callback runs. It
    /// therefore runs after the state reset and after any queued note was passed on. A bool
    /// callback runs while the box is still open, and the box closes only if it returns true.
    /// </summary>
    public void OnComfirm()
    {
        if (m_OnOkFunc != null)
        {
            tempFunc = m_OnOkFunc;
            OnClose();
            tempFunc();
        }
        else if (m_OnSureFunc != null)
        {
            if (m_OnSureFunc())
                OnClose();
        }
        else
        {
            OnClose();
        }
    }

    /// <summary>
    /// Mirrors OnComfirm for the cancel side, using m_OnCloseFunc and then m_OnCancel.
    /// </summary>
    public void OnCancel()
    {
        if (m_OnCloseFunc != null)
        {
            tempFunc = m_OnCloseFunc;
            OnClose();
            tempFunc();
        }
        else if (m_OnCancel != null)
        {
            if (m_OnCancel())
                OnClose();
        }
        else
        {
            OnClose();
        }
    }

    /// <summary>
    /// (+)
    /// </summary>
    public void AddSellGoodsBtn()
    {
        // A non-numeric input makes TryParse yield 0, so the result becomes 1. Selling is capped
        // at the owned count, so with 5 owned, "5" stays 5. Buying is capped at 999.
        switch (CurBoxType)
        {
            case MessageBoxType.eMBT_Sell:
                int.TryParse(BuyOrSellInput.value, out SellGoodsNum);
                SellGoodsNum++;
                SellGoodsNum = Mathf.Clamp(SellGoodsNum, 1, CurCntGoodsInfo.Num);
                BuyOrSellInput.value = SellGoodsNum.ToString();
                break;
            case MessageBoxType.eMBT_Buy:
                int.TryParse(BuyOrSellInput.value, out BuyGoodsNum);
                BuyGoodsNum++;
                BuyGoodsNum = Mathf.Clamp(BuyGoodsNum, 1, 999);
                BuyOrSellInput.value = BuyGoodsNum.ToString();
                break;
        }
    }
    /// <summary>
    /// (-)
    /// </summary>
    public void ReduceGoodsBtn()
    {
        // Floor is 1, so "1" becomes 0 and is clamped back to 1. An unparsable input also ends at
        // 1.
        switch (CurBoxType)
        {
            case MessageBoxType.eMBT_Sell:
                int.TryParse(BuyOrSellInput.value, out SellGoodsNum);
                SellGoodsNum--;
                SellGoodsNum = Mathf.Clamp(SellGoodsNum, 1, CurCntGoodsInfo.Num);
                BuyOrSellInput.value = SellGoodsNum.ToString();
                break;
            case MessageBoxType.eMBT_Buy:
                int.TryParse(BuyOrSellInput.value, out BuyGoodsNum);
                BuyGoodsNum--;                    
                BuyGoodsNum = Mathf.Clamp(BuyGoodsNum, 1, 999);
                BuyOrSellInput.value = BuyGoodsNum.ToString();
                break;
        }
    }
    /// <summary>
    /// 打开时初始化
    /// </summary>
    private void BoxPanelOpenInit()
    {
        // Hides the input, buy/sell, award and PVP sub-parts so no earlier variant stays visible.
        BoxInput.SetActive(false);
        GoodsSell.SetActive(false);		
        GetGoodsPart.SetActive(false);
        PvPPrompt.SetActive(false);
    }

    /// <summary>
    /// 关闭时初始化
    /// </summary>
    private void BoxPanelCloseInit()
    {
        // Puts an attached part back: it is re-activated and re-parented to the parent recorded in
        // OpenNormalBoxPanel.
        if (m_AttachPart != null)
        {
            if (!m_AttachPart.activeSelf)
            { 
                m_AttachPart.SetActive(true);
            }
            m_AttachPart.transform.parent = GetShowPartFromObj;
            m_AttachPart = null;
        }
        // Clears the objects SetShow laid out and recentres the scroller for the next use.
        ScroollerPosi.ForDestroy();
        ScroollerPosi.transform.localPosition = Vector3.zero;
        if (GetShowScrollView != null)
            GetShowScrollView.gameObject.SetActive(false);
        HideUI();
        IsMessageBoxShow = false;
        // Clearing the callbacks here is why OnComfirm and OnCancel copy a plain callback into
        // tempFunc before closing.
        m_OnOkFunc = null;
        m_OnSureFunc = null;
        m_OnCloseFunc = null;
        m_OnCancel = null;
        StarsRoot.SetActive(false);
    }


    /// <summary>
    /// Each object in posi must carry a UIDragScrollView, or the GetComponent result is null and
    /// the assignment throws. PosiGameObject then places them using the given way and spacing.
    /// </summary>
    public virtual void SetShow(int deltax, UIPosition.PositionWay posiway , List<GameObject> posi)
    {
        ScroollerPosi.PosiWay = posiway;
        ScroollerPosi.DeltaValue = deltax;
        ScroollerPosi.GameObjects = posi;
        foreach (GameObject go in posi)
        {
            go.GetComponent<UIDragScrollView>().scrollView = GetShowScrollView;
        }
        ScroollerPosi.PosiGameObject();
    }

    #region 装载数据

    /// <summary>
    /// 设置显示的文字
    /// </summary>
    /// <param name="text"></param>
    /// <param name="CancleBtn"></param>
    /// <param name="YesBtn"></param>
    public void SetBoxPanelContent(MessageBoxType _eMBT, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, string CancleBtn, string YesBtn)
    {
        // The same YesBtn text goes to both the centre and right confirm labels, since
        // MessageBoxBtnShowHide shows at most one of them.
        CurBoxType = _eMBT;
        m_OnCloseFunc = OnCloseFunc;
        m_OnOkFunc = OnOkFunc;

        MesTextLabel.text = text;
        MesCenterYesLabel.text = YesBtn;
        MesCancelLabel.text = CancleBtn;
        MesYesLabel.text = YesBtn;
    }

    /// <summary>
    /// Sets only m_OnSureFunc. OnComfirm still prefers m_OnOkFunc if it were set, which is why
    /// close clears both.
    /// </summary>
    public void SetBoxPanelContent(MessageBoxType _eMBT, string text, OnBoxFunc OnCloseFunc, OnBoxChooseFunc OnOkFunc, string CancleBtn, string YesBtn)
    {
        CurBoxType = _eMBT;
        m_OnCloseFunc = OnCloseFunc;
        m_OnSureFunc = OnOkFunc;

        MesTextLabel.text = text;
        MesCenterYesLabel.text = YesBtn;
        MesCancelLabel.text = CancleBtn;
        MesYesLabel.text = YesBtn;
    }
    /// <summary>
    /// 开启提示
    /// </summary>
    /// <param name="eMBTN"></param>
    /// <param name="attachpart"></param>
    /// <param name="needprotect"></param>
    public void OpenNormalBoxPanel(MessageBtnType eMBTN, GameObject attachpart = null, bool needprotect = true)
    {
        // The attached part's current parent is stored so BoxPanelCloseInit can return the part
        // there.
        MessageBoxBtnShowHide(eMBTN);        
        if (attachpart != null)
        { 
            m_AttachPart = attachpart;
            GetShowPartFromObj = m_AttachPart.transform.parent;
        }
        DarkProtect.SetActive(needprotect);
    }
    /// <summary>
    /// 显示哪几个按钮
    /// </summary>
    /// <param name="BtnType"></param>
    private void MessageBoxBtnShowHide(MessageBtnType BtnType)
    {
        // Choose shows the right confirm and cancel buttons, Single shows only the centre confirm,
        // and NoAll hides all three. Any other value leaves the buttons unchanged.
        switch (BtnType)
        {
            case MessageBtnType.eMBT_NoAll:
                MesYesBtn.SetActive(false);
                MesCancelBtn.SetActive(false);
                MesCenterYesBtn.SetActive(false);
                break;
            case MessageBtnType.eMBT_Choose:
                MesYesBtn.SetActive(true);
                MesCancelBtn.SetActive(true);
                MesCenterYesBtn.SetActive(false);
                break;
            case MessageBtnType.eMBT_Single:
                MesYesBtn.SetActive(false);
                MesCancelBtn.SetActive(false);
                MesCenterYesBtn.SetActive(true);
                break;
        }
    }    
    /// <summary>
    /// 打开输入提示
    /// </summary>
    /// <param name="eMBTN">按键现实 </param>
    public void OpenInputBoxPanel(MessageBtnType eMBTN, List<int> defaultids)
    {
        // 如果已经输入了
        if (BoxInput.activeSelf)
            return;

        // The guard above makes a second call while the inputs are showing do nothing.
        MessageBoxBtnShowHide(eMBTN);
        BoxInput.SetActive(true);
        DarkProtect.SetActive(true);
        // The first defaultids.Count inputs are shown, cleared and given the language text for
        // their id; the rest are hidden. With 3 inputs and 2 ids, inputs 0 and 1 show and input 2
        // hides. Ids beyond the input count are ignored.
        for (int i = 0; i < MesInputs.Count; i++)
        {
            if (i < defaultids.Count)
            {
                MesInputs[i].gameObject.SetActive(true);
                MesInputs[i].value = string.Empty;
                MesInputs[i].label.text = LanguageConfig.GetText(defaultids[i]);
            }
            else
            {
                MesInputs[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 开启获得物品信息
    /// </summary>
    /// <param name="text"></param>
    /// <param name="Info"></param>
    public void OpenGoodsBoxPanel(MessageBtnType eMBTN, string text, DataStyle.AwardInfo Info)
    {
        // Rebuilds one award item per good, then fills each item's icon, count and name from
        // GoodsConfig.
        Debuger.Log("OpenGoodsBoxPanel");
        MessageBoxBtnShowHide(eMBTN);
        GetGoodsPart.SetActive(true);
        DarkProtect.SetActive(true);
        GetGoodsLabel.text = text;
        // Creates exactly Info.GoodList.Count items, so the loop below walks the same number of
        // goods.
        GoodsBoxPanelInit(Info.GoodList.Count);

        for (int i = 0; i < AwardGoodsUIList.Count; i++)
        {
            AwardUIItem award = AwardGoodsUIList[i];
            if (i < Info.GoodList.Count)
            {

                CntUserGoodsInfo goodsinfo = Info.GoodList[i];
                GoodsInfo info = GoodsConfig.GetGoodsInfo(goodsinfo.GoodsID);
                award.SelfGO.SetActive(true);
                string actualname = LanguageConfig.GetText(info.NameID);

                // Fragments and star-cards swap the plain icon for card art and format their name
                // with the kart name. Exchange goods that are not fragments keep the instantiated
                // template's icon settings.
                switch (info.GoodsClass)
                {
                    case EnumGoodsClass.EGC_ExchangeGoods:
                        ExchangeGoodsInfo excinfo = GoodsConfig.GetExchangeGoodsInfo(info.GoodsID);
                        if (excinfo.IsFragment)
                        {
                            award.Icon.enabled = false;
                            award.StarCardIcon.SetActive(true);
                            award.CardIcon.spriteName = excinfo.Icon;
                            award.CardIcon.MakePixelPerfect();
                            award.CardBack.spriteName = UIHelper.GetFragmentBack(excinfo.FragmentPart);
                            UIHelper.ShowStars(award.CardStars, excinfo.FragmentStar, DataStyle.ShowStarType.CardStar);

                            actualname = string.Format(actualname,LanguageConfig.GetText(excinfo.KartName));
                        }
                        break;
                    case EnumGoodsClass.EGC_EquipQualityUpgrade:
                        award.Icon.enabled = false;
                        award.StarCardIcon.SetActive(true);
                        StarCardInfo sinfo = GoodsConfig.GetStarCardInfo(info.GoodsID);
                        award.CardIcon.spriteName = sinfo.Icon;
                        award.CardIcon.MakePixelPerfect();
                        award.CardBack.spriteName = UIHelper.GetStarCardBack(sinfo.NeedCarStar);
                        // The star count shown is one more than NeedCarStar, e.g. NeedCarStar 2
                        // shows 3 stars.
                        UIHelper.ShowStars(award.CardStars, sinfo.NeedCarStar + 1, DataStyle.ShowStarType.CardStar);

                        actualname = string.Format(actualname, LanguageConfig.GetText(sinfo.KartName));
                        break;
                    default:
                        award.Icon.enabled = true;
                        award.StarCardIcon.SetActive(false);
                        award.Icon.spriteName = info.Icon;
                        award.Icon.MakePixelPerfect();
                        break;
                }

                // The count reads as "x" plus the number, e.g. 3 gives "x3".
                StringBuilder numStringBuilder = new StringBuilder();
                numStringBuilder.Append('x');
                numStringBuilder.Append(goodsinfo.Num);

                // Each item object is renamed to its goods id.
                award.SelfGO.name = goodsinfo.GoodsID.ToString();
                award.Num.text = numStringBuilder.ToString();
                // Goods listed in SpecialGoodsInfoDict get no name.
                award.Name.text = GoodsConfig.SpecialGoodsInfoDict.ContainsKey(goodsinfo.GoodsID) ? string.Empty : actualname;
                // With a name, the count sits top-left at (35,60) beside a 140-wide name. Without
                // one, the count is centred at (0,10) and the name box shrinks to 40.
                if (award.Name.text.Length > 0)
                {
                    award.Num.pivot = UIWidget.Pivot.TopLeft;
                    award.Num.gameObject.transform.localPosition = new Vector3(35, 60, 0);
                    award.Name.SetDimensions(140, 26);
                }
                else
                {
                    award.Num.pivot = UIWidget.Pivot.Center;
                    award.Num.gameObject.transform.localPosition = new Vector3(0, 10, 0);
                    award.Name.SetDimensions(40, 26);
                }
            }
            else
            {
                award.SelfGO.SetActive(false);
            }
            // Runs on each iteration with the same result: more than 3 items pins content to the
            // left for scrolling, fewer centres it.
            if (AwardGoodsUIList.Count > 3)
            {
                GetGoodsScrollView.contentPivot = UIWidget.Pivot.Left;
            }
            else
            {
                GetGoodsScrollView.contentPivot = UIWidget.Pivot.Center;
            }
            GetGoodsScrollView.ResetPosition();
        }

        //星星
        if (Info.ShowStars >= 0)
        {
            // A ShowStars of 0 still shows the empty star root. StarsList needs at least ShowStars
            // entries, or the indexer throws.
            StarsRoot.SetActive(true);
            foreach (GameObject go in StarsList)
            {
                go.SetActive(false);
            }
            for (int i = 0; i < Info.ShowStars; i++)
            {
                StarsList[i].SetActive(true);
            }
            StarPlayTween.Play(true);
        }

    }

    /// <summary>
    /// 物品信息时初始化
    /// </summary>
    /// <param name="goodsNum">物品数目</param>
    private void GoodsBoxPanelInit(int goodsNum)
    {
        // Destroys the previous items and lays out new copies centred on zero, 140 apart.
        Debuger.Log("GoodsBoxPanelInit" + goodsNum);
        Helper.CleanChild(GetGoodsList);
        AwardGoodsUIList.Clear();
        // Start offset is -70 × (n − 1). For n = 3 the items sit at -140, 0 and 140; for n = 0
        // nothing is created.
        Vector3 InitPosi = new Vector3(-70 * (goodsNum - 1), 0, 0);

        //每个Grid的间隔
        Vector3 MoveDelta = new Vector3(140, 0, 0);
        for (int MoveNum = 0; MoveNum < goodsNum; MoveNum++)
        {
            GameObject GoodsNoteUI = Instantiate(GoodsItem.SelfGO) as GameObject;
            AwardUIItem mGoodsUI = GoodsNoteUI.GetComponent<AwardUIItem>();
            mGoodsUI.SelfTF.parent = GetGoodsList;
            mGoodsUI.SelfTF.localPosition = InitPosi + MoveDelta * MoveNum;
            
            AwardGoodsUIList.Add(mGoodsUI);

        }
    }

    /// <summary>
    /// 弹出物品购买购买窗口
    /// </summary>
    /// <param name="eMBT"></param>
    /// <param name="eMBTN"></param>
    /// <param name="goodsid"></param>
    public void OpenGoodsBuyOrSellBox(MessageBoxType eMBT, MessageBtnType eMBTN, int goodsid)
    {
        // Returns early if the buy/sell part is already showing, so a second request does not
        // reset the quantity.
        if (GoodsSell.activeSelf)
            return;
        
        MessageBoxBtnShowHide(eMBTN);
        GoodsSell.SetActive(true);
        DarkProtect.SetActive(true);
        // The user's own stock of the goods; its Num caps the sell quantity.
        CurCntGoodsInfo = mGameData.GetUserGoodsInfo(goodsid);
        CurGoodsInfo = GoodsConfig.GetGoodsInfo(goodsid);
        switch (eMBT)
        {
            case MessageBoxType.eMBT_Sell:    
                NumLabel.text = LanguageConfig.GetText(100235);                
                PriceLabel.text = LanguageConfig.GetText(100236);
                // Each mode starts the quantity at 1 before the first price refresh.
                BuyOrSellInput.value = "1";
                RefreshSellInfo();
                break;
            case MessageBoxType.eMBT_Buy:
                // Dictionary indexer: a goodsid missing from the mall throws KeyNotFoundException.
                CurGoodsMallInfo = mGameData.MallGoodsInfoDic[goodsid];
                NumLabel.text = LanguageConfig.GetText(100258);
                PriceLabel.text = LanguageConfig.GetText(100259);
                BuyOrSellInput.value = "1";
                RefeshBuyInfo();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 刷新购销信息
    /// </summary>
    public void RefreshSellOrBuyInfo()
    {
        // Dispatches on CurBoxType, which SetBoxPanelContent set when the box opened.
        switch (CurBoxType)
        {
            case MessageBoxType.eMBT_Sell:
                RefreshSellInfo();
                break;
            case MessageBoxType.eMBT_Buy:
                RefeshBuyInfo();
                break;
        }
    }

    /// <summary>
    /// 刷新出售信息
    /// </summary>
    private void RefreshSellInfo()
    {
        SellIcon.spriteName ="gold_icon";         
        SellIcon.MakePixelPerfect();
        // Clamps to 0..owned and updates SellGoodsNum, but leaves the input text as typed. The
        // price is quantity × unit sell price, e.g. 3 × 50 shows 150.
        int.TryParse(BuyOrSellInput.value, out SellGoodsNum);
        SellGoodsNum = Mathf.Clamp(SellGoodsNum, 0, CurCntGoodsInfo.Num);
        SellPrice.text = (SellGoodsNum * CurGoodsInfo.SellPrice).ToString();
    }

    /// <summary>
    /// 刷新购买信息
    /// </summary>
    private void RefeshBuyInfo()
    {
        // Money types outside these three keep the previous sprite.
        switch (CurGoodsMallInfo.MoneyType)
        {
            case EnumMoneyType.EMT_Cash:
                SellIcon.spriteName = "cash_icon";
                break;
            case EnumMoneyType.EMT_Gold:
                SellIcon.spriteName = "gold_icon";
                break;
            case EnumMoneyType.EMT_Patch:
                SellIcon.spriteName = "part_icon";
                break;
        }
        SellIcon.MakePixelPerfect();
        int.TryParse(BuyOrSellInput.value, out BuyGoodsNum);
        // Clamps to 0..999; the cost is quantity × current mall price, e.g. 4 × 20 shows 80.
        BuyGoodsNum = Mathf.Clamp(BuyGoodsNum, 0, 999);
        SellPrice.text = (BuyGoodsNum * CurGoodsMallInfo.CurrPrice).ToString();
    }
    #endregion

    #region --------弹出PVP提示--------

    public void OpenPVPBoxPanel(MessageBoxType eMBT ,MessageBtnType eMBTN)
    {
        MessageBoxBtnShowHide(eMBTN);
        PvPPrompt.SetActive(true);
        DarkProtect.SetActive(true);
        MessageBoxBtnShowHide(eMBTN);
        // While free attempts remain the cost shows 0; otherwise it shows the mode's action-force
        // constant.
        PVPFreeTimes.text = mGameData.TodayFreePvPTimes.ToString();
        switch (eMBT)
        {
            case MessageBoxType.eMBT_PVPRob:
                PVPText.text = LanguageConfig.GetText(100283);
                PVPCost.text = mGameData.TodayFreePvPTimes > 0 ? "0" : GameDefine.PVPRobCostActionForce.ToString();
                break;
            
            case MessageBoxType.eMBT_PVPPremier:
                PVPText.text = LanguageConfig.GetText(100284);
                PVPCost.text = mGameData.TodayFreePvPTimes > 0 ? "0" : GameDefine.PVPPremierCostActionForce.ToString();
                break;
        }
    }
    #endregion
    #region 消息框队列

    /// <summary>
    /// 消息框队列，有等待到关闭消息框，才能显示的可以放这儿，
    /// </summary>
    /// <param name="note"></param>
    public void MessageBoxShow(IMessageBoxEventShow note)
    {
        // While the panel's GameObject is active the note waits in MBoxNoteList for OnClose.
        // Otherwise the state is reset first so leftover callbacks or attached parts do not leak
        // into the new box.
        Debuger.Log("MessageBoxShow"+gameObject.activeSelf);
        if (gameObject.activeSelf)
            MBoxNoteList.Add(note);
        else
        {
            BoxPanelCloseInit();
            note.ShowMessageBoxNote();
        }
    }

    #endregion
  
}
/// <summary>
/// Holds everything needed for one dialog, so it can be shown at once or later from the manager's
/// queue. Each constructor fixes the variant in eMBT.
/// </summary>
public class MessageBoxEventNote : IMessageBoxEventShow
{
    protected MessageBoxUIManager MessageBox;

    //消息框委托
    protected OnBoxFunc Comfirmdel;
    protected OnBoxFunc Canceldel;
    protected OnBoxChooseFunc SureFunc;
    protected OnBoxChooseFunc CancelFunc;

    protected string Text;
    protected MessageBoxType eMBT = MessageBoxType.eMBT_Normal;
    protected MessageBtnType eMBTN = MessageBtnType.eMBT_Choose;
    protected DataStyle.AwardInfo Info;
    protected GameObject AttachPart;
    protected List<int> Defaultids;

    protected bool NeedProtect = true;
    protected bool NeedEffect = false;
    protected int GoodsID;
    /// <summary>
    /// Default button labels come from language ids at construction; field initialisers run before
    /// each constructor body.
    /// </summary>
    protected string Yesbtn = LanguageConfig.GetText(100000);
    protected string Cancelbtn = LanguageConfig.GetText(100001);
    /// <summary>
    /// 选择框消息消息有两个按钮，特别提示某种操作后，避免误操作反悔
    /// 默认 AttachPart = null;
    /// AttachPart 隐藏添加消息框，防止双开消息框，参数之后的参数都是为默认值
    /// </summary>
    /// <param name="text"></param>
    /// <param name="OnOkFunc"></param>
    /// <param name="OnCloseFunc"></param>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, GameObject attachpart = null, bool needprotect = true)
    {
        // Normal text box; only this constructor sets an attached part.
        if (attachpart != null)
            AttachPart = attachpart;
        MessageBox = messageBox;
        Text = text;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        eMBT = MessageBoxType.eMBT_Normal;
        eMBTN = _eMBTN;
        NeedProtect = needprotect;       
    }

    /// <summary>
    /// 携带特效的消息框
    /// </summary>
    /// <param name="messageBox"></param>
    /// <param name="text"></param>
    /// <param name="OnCloseFunc"></param>
    /// <param name="OnOkFunc"></param>
    /// <param name="_eMBTN"></param>
    /// <param name="needeffect"></param>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, bool needeffect)
    {
        // Normal text box that plays the level-up particle and sound when shown.
        MessageBox = messageBox;
        Text = text;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        eMBT = MessageBoxType.eMBT_Normal;
        eMBTN = _eMBTN;
        NeedEffect = needeffect;
    }

    /// <summary>
    /// Award box; the effect is always on and Text becomes the award caption.
    /// </summary>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, DataStyle.AwardInfo info)
    {
        MessageBox = messageBox;
        Text = text;
        NeedEffect = true;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        eMBT = MessageBoxType.eMBT_GainGoods;
        eMBTN = _eMBTN;
        Info = info;
    }

    /// <summary>
    /// Empty label strings keep the defaults; a null one throws on Length.
    /// </summary>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, string text, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBtnType _eMBTN, string cancelbtn, string surebtn, bool needprotect = true)
    {
        MessageBox = messageBox;
        Text = text;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        eMBT = MessageBoxType.eMBT_Normal;
        eMBTN = _eMBTN;
        if (surebtn.Length != 0)
            Yesbtn = surebtn;
        if (cancelbtn.Length != 0)
            Cancelbtn = cancelbtn;
        NeedProtect = needprotect;
    }

    /// <summary>
    /// Input box: the confirm callback returns a bool, so the box can stay open when it returns
    /// false.
    /// </summary>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, OnBoxFunc OnCancelInput, OnBoxChooseFunc OnSureInput, MessageBtnType _eMBTN, List<int> defaultids)
    {
        MessageBox = messageBox;
        Text = string.Empty;
        SureFunc = OnSureInput;
        Canceldel = OnCancelInput;
        Defaultids = defaultids;
        eMBT = MessageBoxType.eMBT_Input; 
        eMBTN = _eMBTN;
    }

    /// <summary>
    /// 物品出售或购买消息框创建
    /// </summary>
    /// <param name="messageBox"></param>
    /// <param name="OnCloseFunc"></param>
    /// <param name="OnOkFunc"></param>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBoxType _eMBT, int goodsid)
    {
        // Buy or sell box; the buttons are always the two-button Choose layout.
        MessageBox = messageBox;
        Text = string.Empty;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        GoodsID = goodsid;
        eMBT = _eMBT;
        eMBTN = MessageBtnType.eMBT_Choose;
    }

    /// <summary>
    /// PVP或ACTIONFORCE消耗
    /// </summary>
    /// <param name="messageBox"></param>
    /// <param name="OnCloseFunc"></param>
    /// <param name="OnOkFunc"></param>
    /// <param name="_eMBT"></param>
    public MessageBoxEventNote(MessageBoxUIManager messageBox, OnBoxFunc OnCloseFunc, OnBoxFunc OnOkFunc, MessageBoxType _eMBT)
    {
        // PVP cost box; the text comes from language ids in OpenPVPBoxPanel.
        MessageBox = messageBox;
        Text = string.Empty;
        Comfirmdel = OnOkFunc;
        Canceldel = OnCloseFunc;
        eMBT = _eMBT;
        eMBTN = MessageBtnType.eMBT_Choose;
    }
    /// <summary>
    /// Opens the manager before filling it. Each case passes callbacks through SetBoxPanelContent,
    /// then calls the matching Open...Panel method. A variant without a case only opens the panel.
    /// </summary>
    public virtual void ShowMessageBoxNote()
    {
        MessageBox.Open();
        Text = Helper.ProgressNewLine(Text);
        if (NeedEffect)
        {
            ParticleSelect.instance.PlayPraticle(MessageBox.transform, "levelup");
            MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_levelup);
        }
        switch (eMBT)
        {
            case MessageBoxType.eMBT_Normal:
                MessageBox.SetBoxPanelContent(eMBT, Text, Canceldel, Comfirmdel, Cancelbtn, Yesbtn);
                MessageBox.OpenNormalBoxPanel(eMBTN, AttachPart, NeedProtect);
                break;
            case MessageBoxType.eMBT_GainGoods:
                // The award caption goes to GetGoodsLabel, so the main text label is blanked.
                MessageBox.SetBoxPanelContent(eMBT, string.Empty, Canceldel, Comfirmdel, Cancelbtn, Yesbtn);
                MessageBox.OpenGoodsBoxPanel(eMBTN, Text, Info);
                break;
            case MessageBoxType.eMBT_Input:
                // Uses the bool overload, so SureFunc decides whether confirming closes the box.
                MessageBox.SetBoxPanelContent(eMBT, Text, Canceldel, SureFunc, Cancelbtn, Yesbtn);
                MessageBox.OpenInputBoxPanel(eMBTN, Defaultids);
                break;
            case MessageBoxType.eMBT_Sell:
            case MessageBoxType.eMBT_Buy:
                MessageBox.SetBoxPanelContent(eMBT, Text, Canceldel, Comfirmdel, Cancelbtn, Yesbtn);
                MessageBox.OpenGoodsBuyOrSellBox(eMBT,eMBTN, GoodsID);
                break;
            case MessageBoxType.eMBT_PVPRob:
            case MessageBoxType.eMBT_PVPPremier:
                MessageBox.SetBoxPanelContent(eMBT, Text, Canceldel, Comfirmdel, Cancelbtn, Yesbtn);
                MessageBox.OpenPVPBoxPanel(eMBT ,eMBTN);
                break;
        }
    }
}
