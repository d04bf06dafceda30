/*
 * Drives a player profile panel with five parts: a profile view, an edit form, a paged list of
 * owned cars, a grid of every car type and the two race slogans. The profile view shows either the
 * local player's data from GameData or another player's data fetched through RoleInfoManager.
 * OnStartInit builds pooled list items once and registers the part roots. OnOpen and OnClose run
 * the window tweens, and ChangePanelPart sends each switch to a part-specific init and then to
 * RefreshPanelItems. Requests go out through manager singletons, and their results finish through
 * public OK/Fail methods or through the CurOnOperateOK and CurOnOperateFail delegates. CurShowType
 * and the shared CarList decide whose data the lists show.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using dataprotocol;
using protocol;

/// <summary>
/// 玩家详细信息面板管理器
/// </summary>
public class RoleInfoUIManager : BaseUIManager
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum OperateOKType
    {
        /// <summary>
        /// Sole member; nothing in this class reads or assigns it.
        /// </summary>
        None
    }

    /// <summary>
    /// 显示数据类型
    /// </summary>
    public enum ShowInfoType
    {
        /// <summary>
        /// CurShowType starts at ShowSelf and is reset to ShowSelf on close, so None is never
        /// assigned here; with None, Part_1_RoleInfoInit changes nothing.
        /// </summary>
        None,
        // 显示自己的数据
        ShowSelf,
        // 显示他人的数据
        ShowOther
    }

    /// <summary>
    /// 面板根节点
    /// </summary>
    public GameObject RoleInfoPanel;

    /// <summary>
    /// 玩家面板播放动画
    /// </summary>
    public UIPlayTween RoleInfoTween;

    /// <summary>
    /// 已拥有的赛车条状物体
    /// </summary>
    public RoleInfoUICarItem HaveCarsItem;

    /// <summary>
    /// 赛车收藏状物体
    /// </summary>
    public RoleInfoUICollectCarItem CollectCarItem;

    /// <summary>
    /// 第一部分面板
    /// </summary>
    public GameObject PanelPart_1;

    /// <summary>
    /// 第二部分面板
    /// </summary>
    public GameObject PanelPart_2;

    /// <summary>
    /// 第三部分面板
    /// </summary>
    public GameObject PanelPart_3;

    /// <summary>
    /// 第四部分面板
    /// </summary>
    public GameObject PanelPart_4;

    /// <summary>
    /// 第五部分面板
    /// </summary>
    public GameObject PanelPart_5;

    /// <summary>
    /// 更改头像按钮
    /// </summary>
    public GameObject ChangPortraitBtn;

    /// <summary>
    /// 编辑玩家资料按钮
    /// </summary>
    public GameObject EditInfoBtn;

    #region Part_1

    /// <summary>
    /// 玩家姓名
    /// </summary>
    public UILabel UserName;

    /// <summary>
    /// 玩家ID
    /// </summary>
    public UILabel UserID;

    /// <summary>
    /// 玩家等级
    /// </summary>
    public UILabel UserLevel;

    /// <summary>
    /// 玩家赛车等级称号
    /// </summary>
    public UILabel UserCarLevelTitle;

    /// <summary>
    /// 玩家赛车星级称号
    /// </summary>
    public UILabel UserCarStarTitle;

    /// <summary>
    /// 玩家年龄
    /// </summary>
    public UILabel UserAge;

    /// <summary>
    /// 玩家签名
    /// </summary>
    public UILabel UserSignature;

    /// <summary>
    /// 玩家工会
    /// </summary>
    public UILabel UserFamily;

    /// <summary>
    /// 玩家城市
    /// </summary>
    public UILabel UserCity;

    /// <summary>
    /// 玩家经验
    /// </summary>
    public UILabel UserExp;

    /// <summary>
    /// 玩家人气值
    /// </summary>
    public UILabel UserPopularity;

    /// <summary>
    /// 玩家杯赛数量
    /// </summary>
    public UILabel UserCupNum;

    /// <summary>
    /// 性别精灵
    /// </summary>
	public UISprite UserGender;

    /// <summary>
    /// 玩家是否为会员
    /// </summary>
    public UISprite IsMember;

    /// <summary>
    /// 玩家是否为VIP
    /// </summary>
    public UISprite IsVIP;

    /// <summary>
    /// 玩家头像缩放动画
    /// </summary>
    public UIPlayTween UserPortraitTween;

    /// <summary>
    /// 玩家头像动画执行中帧宽度
    /// </summary>
    public TweenWidth UserProtaitTweenWidth;

    /// <summary>
    /// 玩家头像动画执行中帧高度
    /// </summary>
    public TweenHeight UserProtaitTweenHeight;

    /// <summary>
    /// 玩家头像
    /// </summary>
    public UITexture UserPortrait;

    /// <summary>
    /// 赛车总等级数量
    /// </summary>
    public UILabel CarTotalLevelNum;

    /// <summary>
    /// 赛车总星级数量
    /// </summary>
    public UILabel CarTotalStarNum;

    /// <summary>
    /// 玩家车级称号
    /// </summary>
    public UILabel PlayerCarLevelTitle;

    /// <summary>
    /// 玩家车星称号
    /// </summary>
    public UILabel PlayerCarStarTitle;

    /// <summary>
    /// 玩家等级称号称号效果
    /// </summary>
    public UILabel LevelTitleEffect;

    /// <summary>
    /// 玩家星级称号称号效果
    /// </summary>
    public UILabel StarTitleEffect;

    /// <summary>
    /// 玩家的出战赛车信息列表
    /// </summary>
    public List<RoleInfoUICarItem> UserOutCarList;

    /// <summary>
    /// 玩家信息操作按钮
    /// </summary>
    public GameObject Part_1OperateBtns;

    /// <summary>
    /// 玩家信息操作按钮_1
    /// </summary>
    public FriendsUIBtn Part_1Button_1;

    /// <summary>
    /// 玩家信息操作按钮_2
    /// </summary>
    public FriendsUIBtn Part_1Button_2;

    /// <summary>
    /// 玩家信息操作按钮_3
    /// </summary>
    public FriendsUIBtn Part_1Button_3;

    /// <summary>
    /// 玩家信息操作按钮_1标签
    /// </summary>
    public UILabel Part_1Button_1Label;

    /// <summary>
    /// 玩家信息操作按钮_2标签
    /// </summary>
    public UILabel Part_1Button_2Label;

    /// <summary>
    /// 玩家信息操作按钮_3标签
    /// </summary>
    public UILabel Part_1Button_3Label;

    #endregion Part_1

    #region Part_3

    /// <summary>
    /// 用户拥有赛车列表
    /// </summary>
    public Transform PanelPart_3List;

    /// <summary>
    /// Part_4滚动区域
    /// </summary>
    public Transform PanelPart_4List;

    /// <summary>
    /// Part_3滚动区域
    /// </summary>
    public UIScrollView Part_3ScrollView;

    /// <summary>
    /// Part_4滚动区域
    /// </summary>
    public UIScrollView Part_4ScrollView;

    /// <summary>
    /// 下一页按钮
    /// </summary>
    public GameObject NextPart_3PageBtn;

    /// <summary>
    /// 前一页按钮
    /// </summary>
    public GameObject LastPart_3PageBtn;

    #endregion Part_3

    #region Part_5

    /// <summary>
    /// 确定切换宣言按钮
    /// </summary>
    public GameObject SureChangeSloganBtn;

    /// <summary>
    ///进入编辑模式按钮
    /// </summary>
    public GameObject EnSloganEditBtn;

    /// <summary>
    /// 退出编辑模式按钮
    /// </summary>
    public GameObject ExSloganEditBtn;

    /// <summary>
    /// 当前页
    /// </summary>
    public UILabel Part_3Page;

    /// <summary>
    /// 准备宣言消耗
    /// </summary>
    public UILabel ReadyCost;

    /// <summary>
    /// 超车宣言消耗
    /// </summary>
    public UILabel OvertakeCost;

    #endregion Part_5

    /// <summary>
    /// 编辑头像
    /// </summary>
    public UITexture EditPortrait;

    /// <summary>
    /// 角色名修改输入框
    /// </summary>
	public UIInput NameInput;

    /// <summary>
    /// 角色省份修改输入框
    /// </summary>
	public UIInput CityInput;

    /// <summary>
    /// 角色年龄修改输入框
    /// </summary>
	public UIInput AgeInput;

    /// <summary>
    /// 角色性别输入框
    /// </summary>
	public UILabel GenderInput;

    /// <summary>
    /// 角色签名修改输入框
    /// </summary>
	public UIInput SignatureInput;

    /// <summary>
    /// 准备宣言输入框
    /// </summary>
    public UIInput ReadyInput;

    /// <summary>
    /// 超车宣言输入框
    /// </summary>
    public UIInput OverTakeInput;

    /// <summary>
    /// 面板切换控制器
    /// </summary>
    public List<UIToggle> PanelToggles;

    #region Field

    /// <summary>
    /// 用户赛车升级条件
    /// </summary>
	private DataStyle.CARSHARE_COMPARE2 Carshare_compare;

    /// <summary>
    /// 显示的车的信息
    /// </summary>
    List<DataStyle.CarShareInfo> CarList;

    /// <summary>
    /// 显示的出战车的信息
    /// </summary>
    List<DataStyle.CarShareInfo> OutCarList;

    /// <summary>
    /// 当前性别
    /// </summary>
    DataStyle.EGender CurGender;

    /// <summary>
    /// 当前显示数据类型
    /// </summary>
    ShowInfoType CurShowType = ShowInfoType.ShowSelf;

    /// <summary>
    /// 改角色名是否完成
    /// </summary>
    bool changnameok;

    /// <summary>
    /// 改角色信息是否完成
    /// </summary>
    bool changroleinfook;

    /// <summary>
    /// 更换头像是否完成
    /// </summary>
    bool changportraitok;

    /// <summary>
    /// 当前操作的赛车ID
    /// </summary>
    int OperateCarID;

    /// <summary>
    /// 玩家拥有的赛车物体列表
    /// </summary>
    List<RoleInfoUICarItem> UserHaveCarList;

    /// <summary>
    /// 玩家几种收藏赛车列表
    /// </summary>
    List<RoleInfoUICarItem> UserCollectCarList;

    /// <summary>
    /// 当前页数
    /// </summary>
    int CurPart_3Page;

    /// <summary>
    /// 总共页数
    /// </summary>
    int Part_3TotalPage;

    /// <summary>
    /// 赛车管理器
    /// </summary>
    SelectCarPlatform mSelectCarPlatform;

    /// <summary>
    /// 玩家数据管理器
    /// </summary>
    RoleInfoManager mRoleInfoManager;

    /// <summary>
    /// 游戏数据类
    /// </summary>
    GameData mGameData;

    /// <summary>
    /// 玩家信息管理器
    /// </summary>
    PlayerInfoUIManager mPlayerInfoUIManager;

    #endregion Filed

    #region Method

    /// <summary>
    /// 构造函数
    /// </summary>
    public RoleInfoUIManager()
    {
    }

    #region Init

    /// <summary>
    /// 初始化
    /// 仅被调用一次
    /// </summary>
    protected override void OnAwakeInit()
    {
    }

    /// <summary>
    /// 初始化
    /// 仅被调用一次
    /// </summary>
    protected override void OnStartInit()
    {
        // The comparer is kept for the panel's lifetime and orders CarList before the owned-car
        // page is laid out.
        Carshare_compare = new DataStyle.CARSHARE_COMPARE2();
        mSelectCarPlatform = SelectCarPlatform.instance;
        mRoleInfoManager = RoleInfoManager.instance;
        mGameData = GameData.instance;
        mPlayerInfoUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();
        // Stores this instance in a static field on the button class, so only one live
        // RoleInfoUIManager is expected at a time.
        RoleInfoUIBtn.Manager = this;

        // The lists must exist before PanelItemsInit below, because the item builders add every
        // pooled item to them.
        CarList = new List<DataStyle.CarShareInfo>();
        OutCarList = new List<DataStyle.CarShareInfo>();

        UserHaveCarList = new List<RoleInfoUICarItem>();
        UserCollectCarList = new List<RoleInfoUICarItem>();

        CurShowType = ShowInfoType.ShowSelf;

        // Part_3 and Part_4 items are instantiated once here and reused on every refresh; Part_1,
        // Part_2 and Part_5 have no pooled items.
        PanelItemsInit(DataStyle.PanelShowPart.Part_3);
        PanelItemsInit(DataStyle.PanelShowPart.Part_4);

        // ChangePanelPart passes PanelPartDic to UIHelper.ChangPanelPart, so every part must be
        // registered before the first switch in OnOpen.
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_1, PanelPart_1);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_2, PanelPart_2);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_3, PanelPart_3);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_4, PanelPart_4);
        PanelPartDic.Add(DataStyle.PanelShowPart.Part_5, PanelPart_5);

        // The panel starts hidden; OnOpen shows it again.
        HideUI();
    }

    /// <summary>
    /// 面板开启时每次都会被调用
    /// </summary>
    protected override void OnOpen()
    {
        // Shows the panel before the tween starts, then sets the owned-car page back to 1 so
        // paging restarts on each open.
        ShowUI();
        PageDataInit();
        StartCoroutine(UIHelper.OnWindowOpen(null, RoleInfoTween));
        // Each open lands on the profile part, which refreshes the profile from the current
        // CurShowType.
        ChangePanelPart(DataStyle.PanelShowPart.Part_1);
        MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_openwindow);
    }

    /// <summary>
    /// 面板关闭时每次都会被调用
    /// </summary>
    protected override void OnClose()
    {
        // The panel is shown first so the close tween stays visible; HideUI is passed to the
        // coroutine and hides the panel once the tween ends.
        ShowUI();
        ChangePanelPart(DataStyle.PanelShowPart.Part_1);
        StartCoroutine(UIHelper.OnWindowClose(null, RoleInfoTween, HideUI));
        // Resetting to ShowSelf makes the next open show the local player even if another player's
        // profile was showing at close.
        CurShowType = ShowInfoType.ShowSelf;
    }

    /// <summary>
    /// 返回上一步
    /// 频繁点击返回键会每次都调用
    /// </summary>
    /// <returns>当前面板可否被关闭，可被关闭 true 不可被关闭 false</returns>
    protected override bool OnBackLastPart()
    {
        // Returning true lets the panel close, and only Part_1 does that. Part_2 steps back to
        // Part_1; the other parts return false and stay where they are.
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_1:
                return true;

            case DataStyle.PanelShowPart.Part_2:
                ChangePanelPart(DataStyle.PanelShowPart.Part_1);
                break;
        }
        return false;
    }

    #endregion Init

    #region BtnCallBack

    /// <summary>
    /// 面板部分切换按钮
    /// </summary>
    public void ChangPanelPartBtn(string name)
    {
        // Enum.Parse is case-sensitive and throws ArgumentException when the button name is not a
        // PanelShowPart member, so the button's object name must match a part name exactly.
        DataStyle.PanelShowPart Part = (DataStyle.PanelShowPart)Enum.Parse(typeof(DataStyle.PanelShowPart), name);
        ChangePanelPart(Part);
    }

    /// <summary>
    /// 查看其他玩家信息按钮
    /// </summary>
    public void ShowOtherInfoBtn(string name)
    {
        int userid;
        // The button's name carries the user ID; a name that is not an int is ignored.
        if (int.TryParse(name, out userid))
        {
            ShowOtherInfo(userid);
        }
    }

    /// <summary>
    /// 修改玩家信息按钮
    /// </summary>
    public void ChangRoleInfoBtn()
    {
        // A new, non-empty name first opens a choose-type message box with ChangRoleInfo as its
        // callback; an unchanged or empty name submits straight away.
        if (NameInput.label.text != mGameData.PlayerName && NameInput.label.text.Length != 0)
        {
            UIHelper.OpenMessageBox(100159, null, ChangRoleInfo, MessageBtnType.eMBT_Choose);
            return;
        }

        ChangRoleInfo();
    }

    /// <summary>
    /// 改变性别按钮
    /// </summary>
    public void ChangGenderBtn()
    {
        ChangGender();
    }

    /// <summary>
    /// 显示改变头像按钮
    /// </summary>
    public void ShowChangPortraitBtn()
    {
        ShowHideChangProtraitBtn(true);
    }

    /// <summary>
    /// 隐藏改变头像按钮
    /// </summary>
    public void HideChangProtraitBtn()
    {
        ShowHideChangProtraitBtn(false);
    }

    /// <summary>
    /// 从文件中选择图片按钮
    /// </summary>
    public void ChooseFileBtn()
    {
        // Hides the portrait option buttons at once; the chosen image arrives later through
        // OnChooseFileOk.
        ModuleManager.GetPortraitLogicHandler().ChooseFile();
        ShowHideChangProtraitBtn(false);
    }

    /// <summary>
    /// 拍一张图片按钮
    /// </summary>
    public void TakePhotoBtn()
    {
        ModuleManager.GetPortraitLogicHandler().Photo();
        ShowHideChangProtraitBtn(false);
    }

    /// <summary>
    /// 返回上一步按钮
    /// </summary>
    public void BackLastPartBtn()
    {
        // BackLastPart is inherited; it follows the same Part_2 to Part_1 rule as OnBackLastPart.
        BackLastPart();
    }

    /// <summary>
    /// 释放赛车按钮
    /// </summary>
    public void ReleaseCarBtn(int carid)
    {
        ReleaseCar(carid);
    }

    /// <summary>
    /// 召回赛车按钮
    /// </summary>
    public void CallInCarrBtn(int carid)
    {
        CallInCar(carid);
    }

    /// <summary>
    /// 改变到上一页按钮
    /// </summary>
    public void ChangLastPageBtn()
    {
        ChangLastPage();
    }

    /// <summary>
    /// 改变到下一页按钮
    /// </summary>
    public void ChangNextPageBtn()
    {
        ChangNextPage();
    }

    /// <summary>
    /// 进入宣言编辑按钮
    /// </summary>
    public void EnterSloganEidtBtn()
    {
        EnterExitSolganEditMode(true);
    }

    /// <summary>
    /// 退出宣言编辑按钮
    /// </summary>
    public void ExitrSloganEidtBtn()
    {
        EnterExitSolganEditMode(false);
    }

    /// <summary>
    /// 设置宣言按钮
    /// </summary>
    public void SetCatchlineBtn()
    {
        SetCatchline();
    }
    #endregion BtnCallBack

    #region PageControl

    /// <summary>
    /// 面板分页数据初始化
    /// </summary>
    private void PageDataInit()
    {
        // Pages are 1-based; RefreshCarsItems turns the page number into a window of list indices.
        CurPart_3Page = 1;
    }

    #endregion PageControl

    #region PagePart

    /// <summary>
    /// 切换显示部分
    /// </summary>
    /// <param name="Part">要显示的部分</param>
	private void ChangePanelPart(DataStyle.PanelShowPart Part)
    {
        // LastPanelPart is taken before the helper updates CurPanelPart by reference, so it holds
        // the part being left.
        LastPanelPart = CurPanelPart;
        UIHelper.ChangPanelPart<DataStyle.PanelShowPart>(Part, ref CurPanelPart, PanelPartDic, PanelToggles);

        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
                Part_1_RoleInfoInit();
                break;

            case DataStyle.PanelShowPart.Part_2:
                Part_2_InfoEditInit();
                break;

            // Part_3 has no init step; its content is filled by RefreshPanelItems below.
            case DataStyle.PanelShowPart.Part_3:
                break;

            case DataStyle.PanelShowPart.Part_4:
                Part_4_CarsCollectInit();
                break;

            case DataStyle.PanelShowPart.Part_5:
                Part_5_SloganInit();
                break;
        }
        // Refreshes the part that CurPanelPart holds after the switch; this is what fills the
        // owned-car and collection lists.
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// 面板部分条目初始化
    /// </summary>
    /// <param name="Part">要初始化的部分</param>
    private void PanelItemsInit(DataStyle.PanelShowPart Part)
    {
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
            case DataStyle.PanelShowPart.Part_2:
                break;

            case DataStyle.PanelShowPart.Part_3:
                UserHaveCarsInit();
                break;

            case DataStyle.PanelShowPart.Part_4:
                UserCollectCarsInit();
                break;
        }
    }

    /// <summary>
    /// 刷新面板部分条目
    /// </summary>
    /// <param name="Part">要刷新的部分</param>
    private void RefreshPanelItems(DataStyle.PanelShowPart Part)
    {
        switch (Part)
        {
            case DataStyle.PanelShowPart.Part_1:
            case DataStyle.PanelShowPart.Part_2:
                break;

            case DataStyle.PanelShowPart.Part_3:
                RefreshCarsItems();
                break;

            case DataStyle.PanelShowPart.Part_4:
                RefreshCollectCarsItem();
                break;
        }
    }

    #endregion PagePart

    #region Part_3

    /// <summary>
    /// 拥车面板条目初始化
    /// </summary>
    private void UserHaveCarsInit()
    {
        GameObject go;
        RoleInfoUICarItem item;
        // Slots step by CurOffSet = (ItemSlope, 1, 0) * -100, so each slot sits 100 units lower
        // and -100 * ItemSlope across from the one before. Example: slot 2 sits at (15 - 200 *
        // ItemSlope, -60, 0).
        int Xslope = -100;
        Vector3 FixedPosition = new Vector3(15, 140, 0);
        Vector3 CurOffSet = new Vector3(GameDefine.ItemSlope, 1, 0) * Xslope;
        // The previous-page button sits one step above slot 0, and the next-page button one step
        // past the last slot at index ItemOffset - 1.
        LastPart_3PageBtn.transform.localPosition = FixedPosition - CurOffSet;
        NextPart_3PageBtn.transform.localPosition = FixedPosition + GameDefine.ItemOffset * CurOffSet;
        // ItemOffset is both the number of pooled rows and the page size used in RefreshCarsItems.
        for (int index = 0; index < GameDefine.ItemOffset; index++)
        {
            go = Instantiate(HaveCarsItem.SelfGO) as GameObject;
            item = go.GetComponent<RoleInfoUICarItem>();
            // Rows alternate colours: even indices get background_9 and Type_10 text, odd ones
            // background_8 and Type_13.
            if (index % 2 == 0)
            {
                item.Name.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                item.BackGround.spriteName = "background_9";
            }
            else
            {
                item.Name.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
                item.BackGround.spriteName = "background_8";
            }

            item.SelfTF.parent = PanelPart_3List;
            item.SelfTF.localPosition = FixedPosition + CurOffSet * index;

            UserHaveCarList.Add(item);
        }
    }

    /// <summary>
    /// 刷新赛车条目数据
    /// </summary>
    private void RefreshCarsItems()
    {
        Debuger.Log(LastPanelPart);
        // For ShowSelf the list is rebuilt from GameData; for ShowOther, CarList keeps the cars
        // loaded in OnShowOtherInfoOK.
        if (CurShowType == ShowInfoType.ShowSelf)
        {
            Helper.DicToList(mGameData.UserHaveCarWithCarIDDic, ref CarList);
        }
        CarList.Sort(Carshare_compare);
        // When the showcase slot list is empty the method stops after sorting, so rows, page label
        // and page buttons are left as they were.
        if (UserOutCarList.Count == 0)
        {
            return;
        }
        int ItemIndex = 0;

        // Ceiling division. Example with ItemOffset 5: 12 cars gives 12 / 5 + 1 = 3 pages, 10 cars
        // gives 2, and 0 cars gives 0.
        if (CarList.Count % GameDefine.ItemOffset == 0)
        {
            Part_3TotalPage = CarList.Count / GameDefine.ItemOffset;
        }
        else
        {
            Part_3TotalPage = CarList.Count / GameDefine.ItemOffset + 1;
        }

        // The page window is [MinIndex, MaxIndex). Example with ItemOffset 5 and page 2: indices 5
        // to 9 are shown.
        int MinIndex = (CurPart_3Page - 1) * GameDefine.ItemOffset;
        int MaxIndex = CurPart_3Page * GameDefine.ItemOffset;
        Debuger.Log(string.Format("总数：{0}当前页数：{1}总页数：{2}", CarList.Count, CurPart_3Page, Part_3TotalPage));
        // Sorted cars outside the window are skipped, and the ones inside fill pooled rows in
        // order through ItemIndex, starting at row 0.
        for (int index = 0; index < CarList.Count; index++)
        {
            if (index < MinIndex || index >= MaxIndex)
            {
                continue;
            }

            DataStyle.CarShareInfo kart = CarList[index];
            StringBuilder builder = new StringBuilder();
            KartDescribeInfo KartDescribe = KartConfig.GetKartDescribeInfo(kart.RacingCarItemID);
            RoleInfoUICarItem item = UserHaveCarList[ItemIndex];
            item.SelfGO.SetActive(true);
            // The row is named after the car type ID and its button after the user's car ID;
            // OneOperateCarOK finds the row later by that button name.
            item.SelfGO.name = kart.RacingCarItemID.ToString();
            item.Button_1.name = kart.UserCarID.ToString();
            item.Name.text = kart.NickName;
            builder.Append("+");
            builder.Append(kart.C_ProduceMoneyNum);
            builder.Append("/");
            // Production time is stored in minutes and converted to seconds for the formatter.
            // Example: 30 minutes is passed as 1800.
            builder.Append(Helper.IntSecondsToSingleDHString(kart.C_ProduceMoneyNeedMinutes * 60));
            item.Productivity.text = builder.ToString();
            item.CarInfoLabel.text = kart.Level.ToString();
            item.CarType.text = LanguageConfig.GetText(Helper.GetCarTypeID(KartDescribe.CarType));
            item.Icon.spriteName = KartDescribe.Icon;
            item.Icon.MakePixelPerfect();

            // A car with IsShow above zero is on display, so its button becomes recall (yellow,
            // text 100163); otherwise it becomes release (blue, text 100162).
            if (kart.IsShow > 0)
            {
                item.BtnLabel.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
                item.BtnBack.spriteName = "yellow_btn";
                item.BtnLabel.text = LanguageConfig.GetText(100163);
                item.Button_1.Button = RoleInfoUIBtn.BtnType.CallInCarrBtn;
            }
            else
            {
                item.BtnLabel.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
                item.BtnBack.spriteName = "blue_btn";
                item.BtnLabel.text = LanguageConfig.GetText(100162);
                item.Button_1.Button = RoleInfoUIBtn.BtnType.ReleaseCarBtn;
            }

            // Release and recall are offered only on the local player's own cars.
            if (CurShowType == ShowInfoType.ShowSelf)
            {
                item.Button_1.gameObject.SetActive(true);
            }
            else
            {
                item.Button_1.gameObject.SetActive(false);
            }

            UIHelper.ShowStars(item.Stars, kart.StarLevel, DataStyle.ShowStarType.CarStar);

            ItemIndex++;
        }

        // Rows past the last filled one are hidden, so the last page may show fewer than
        // ItemOffset rows.
        for (int index = ItemIndex; index < UserHaveCarList.Count; index++)
        {
            RoleInfoUICarItem item = UserHaveCarList[index];
            item.SelfGO.SetActive(false);
        }

        // With no cars the page label is disabled, though its text is still set to "1/0".
        if (Part_3TotalPage <= 0)
        {
            Part_3Page.enabled = false;
        }
        else
        {
            Part_3Page.enabled = true;
        }

        Part_3Page.text = CurPart_3Page + "/" + Part_3TotalPage;

        UIHelper.ChangPageBtnShowHide(Part_3ScrollView, LastPart_3PageBtn, NextPart_3PageBtn, CurPart_3Page, Part_3TotalPage);
    }

    #endregion Part_3

    #region Part_1

    /// <summary>
    /// 玩家详细信息面板
    /// </summary>
    private void Part_1_RoleInfoInit()
    {
        // Toggles at indices 2 and 3 are hidden while viewing another player, so PanelToggles
        // needs at least four entries.
        switch (CurShowType)
        {
            case ShowInfoType.ShowSelf:
                EditInfoBtn.SetActive(true);
                PanelToggles[2].gameObject.SetActive(true);
                PanelToggles[3].gameObject.SetActive(true);
                RefreshPlayerRoleInfo();
                break;

            // Nothing is filled for another player here; the labels are written by
            // OnShowOtherInfoOK when the requested data arrives.
            case ShowInfoType.ShowOther:
                EditInfoBtn.SetActive(false);
                PanelToggles[2].gameObject.SetActive(false);
                PanelToggles[3].gameObject.SetActive(false);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// 刷新玩家个人信息
    /// </summary>
    private void RefreshPlayerRoleInfo()
    {
        // Guards against overwriting another player's labels with the local player's data.
        if (CurShowType != ShowInfoType.ShowSelf)
        {
            return;
        }

        PlayerLevelTitleInfo LevelTitleinfo = OtherConfig.GetPlayerLevelTitleInfo(mGameData.HasCarLevelTitle);
        PlayerStarTitleInfo StarTitleinfo = OtherConfig.GetPlayerStarTitleInfo(mGameData.HasCarStarTitle);

        UserName.text = mGameData.PlayerName;
        UserID.text = mGameData.UserID.ToString();
        UserLevel.text = mGameData.PlayerLevel.ToString();
        UserCarLevelTitle.text = LanguageConfig.GetText(LevelTitleinfo.NameID);
        UserCarStarTitle.text = LanguageConfig.GetText(StarTitleinfo.NameID);
        UserAge.text = mGameData.PlayerAge.ToString();
        UserSignature.text = mGameData.PlayerSignature;
        UserFamily.text = mGameData.GuildName;
        UserCity.text = mGameData.PlayerCity;
        UserExp.text = mGameData.PlayerExp + "/" + mGameData.UpgradeExp;
        UserPopularity.text = mGameData.HousePraisedTimes.ToString();
        UserCupNum.text = mGameData.PlayerCupNum.ToString();
        IsVIP.enabled = mGameData.Vip > 0;
        IsMember.enabled = mGameData.IsMember;
        UserGender.spriteName = GetGenderSprite(mGameData.Gender);

        // CarList is reloaded from the local player's cars so that the showcase slots below
        // reflect them.
        Helper.DicToList(mGameData.UserHaveCarWithCarIDDic, ref CarList);

        RefreshPlayerCarList();

        // The friend action buttons only make sense for other players, so they are hidden on the
        // local profile.
        Part_1OperateBtns.SetActive(false);

        // The scaling tween is played only when the portrait is wider than 78; the same check
        // appears in OnShowOtherInfoOK.
        if (UserPortrait.width > 78)
        {
            UserPortraitTween.Play(true);
        }

        ModuleManager.GetPortraitLogicHandler().LoadPortrait(UserPortrait, mGameData.Portrait);
    }

    /// <summary>
    /// 刷新出战车辆信息
    /// </summary>
    private void RefreshPlayerCarList()
    {
        // Reads whatever CarList currently holds, so the caller must load the right player's cars
        // first.
        if (UserOutCarList == null)
        {
            return;
        }

        int OutCarIndex = 0;

        OutCarList.Clear();

        // Collects the cars with IsShow above zero, keeping CarList order.
        for (int index = 0; index < CarList.Count; index++)
        {
            DataStyle.CarShareInfo kart = CarList[index];

            if (kart.IsShow > 0)
            {
                OutCarList.Add(kart);
            }
        }

        for (int index = 0; index < OutCarList.Count; index++)
        {
            DataStyle.CarShareInfo kart = OutCarList[index];
            KartDescribeInfo KartDescribe = KartConfig.GetKartDescribeInfo(kart.RacingCarItemID);

            // Shown cars beyond the number of slots are skipped. Example: 5 shown cars and 4 slots
            // fill slots 0 to 3 and drop the fifth.
            if (OutCarIndex >= UserOutCarList.Count)
            {
                continue;
            }

            StringBuilder builder = new StringBuilder();
            RoleInfoUICarItem item = UserOutCarList[OutCarIndex];
            item.CarInfo.SetActive(true);
            item.BackGround.enabled = false;
            item.Icon.spriteName = KartDescribe.Icon;
            item.Icon.MakePixelPerfect();
            builder.Append(kart.NickName);
            builder.Append('\n');
            builder.Append(LanguageConfig.GetText(Helper.GetCarTypeID(KartDescribe.CarType)));
            item.Level.text = kart.Level.ToString();
            item.CarInfoLabel.text = builder.ToString();
            UIHelper.ShowStars(item.Stars, kart.StarLevel, DataStyle.ShowStarType.CarStar);

            OutCarIndex++;
        }

        // Unused slots hide their car info and show the empty background. Example: 2 shown cars
        // and 4 slots leave slots 2 and 3 empty.
        for (int index = OutCarIndex; index < UserOutCarList.Count; index++)
        {
            RoleInfoUICarItem item = UserOutCarList[index];
            item.CarInfo.SetActive(false);
            item.BackGround.enabled = true;
        }
    }

    /// <summary>
    /// 显示其他玩家信息
    /// </summary>
    /// <param name="userid">要查看的玩家ID</param>
    private void ShowOtherInfo(int userid)
    {
        Debuger.Log("ShowOtherInfo");
        // The local player's own ID and ID 0 are ignored, as is any request made while another
        // operation is pending.
        if (userid == mGameData.UserID)
        {
            return;
        }

        if (userid == 0)
        {
            return;
        }

        if (IsOperating)
        {
            return;
        }

        Debuger.Log("ShowOtherInfo");
        // CurShowType switches before the request returns, so later part refreshes treat the panel
        // as showing another player.
        CurShowType = ShowInfoType.ShowOther;
        mRoleInfoManager.RequestUserData(userid);
        // The callbacks are registered after the request call; on success OnShowOtherInfoOK fills
        // the panel from RoleInfoManager.CurUserRoleInfo.
        CurOnOperateOK = OnShowOtherInfoOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 显示其他玩家信息
    /// </summary>
    public void OnShowOtherInfoOK()
    {
        CntUserRoleInfo userinfo = mRoleInfoManager.CurUserRoleInfo;
        PlayerLevelTitleInfo LevelTitleinfo = OtherConfig.GetPlayerLevelTitleInfo(userinfo.C_HasCarLevelTitle);
        PlayerStarTitleInfo StarTitleinfo = OtherConfig.GetPlayerStarTitleInfo(userinfo.C_HasCarStarLevelTitle);

        UserName.text = userinfo.RoleName;
        UserID.text = userinfo.UserID.ToString();
        UserLevel.text = userinfo.Level.ToString();
        UserCarLevelTitle.text = LanguageConfig.GetText(LevelTitleinfo.NameID);
        UserCarStarTitle.text = LanguageConfig.GetText(StarTitleinfo.NameID);
        UserAge.text = userinfo.C_Age.ToString();
        UserSignature.text = userinfo.Signature;
        UserFamily.text = userinfo.InGuildName;
        UserCity.text = userinfo.City;
        UserExp.text = userinfo.Exp + "/" + userinfo.C_UpgradeExp;
        UserPopularity.text = userinfo.HousePraisedTimes.ToString();
        UserCupNum.text = userinfo.PremierCup.ToString();
        IsVIP.enabled = userinfo.C_IsVip > 0;
        // Membership for another player comes from the expiry time, while the local player's uses
        // GameData.IsMember.
        IsMember.enabled = Helper.IsMember(userinfo.MemberExpireTime);
        UserGender.spriteName = GetGenderSprite(userinfo.Gender);

        // CarList now holds the other player's cars; a later owned-car refresh keeps using them
        // while CurShowType is ShowOther.
        Helper.DicToList(userinfo.CarInfoDic, ref CarList);

        Part_1OperateBtns.SetActive(true);
        Part_1Button_2.gameObject.SetActive(true);
        RefreshPlayerCarList();
        // For a friend who is online, button 2 becomes private chat and button 3 invite; for an
        // offline friend, button 2 becomes send mail and button 3 is hidden.
        if (mGameData.UserFriendsInfoDic.ContainsKey(userinfo.UserID))
        {
            if (mGameData.UserFriendsInfoDic[userinfo.UserID].C_IsOnline > 0)
            {
                Part_1Button_3.gameObject.SetActive(true);
                Part_1Button_2.Button = FriendsUIBtn.BtnType.PrivateChatWithFriendBtn;
                Part_1Button_2Label.text = LanguageConfig.GetText(100151);
            }
            else
            {
                Part_1Button_3.gameObject.SetActive(false);
                Part_1Button_2.Button = FriendsUIBtn.BtnType.SendMailToFriendBtn;
                Part_1Button_2Label.text = LanguageConfig.GetText(100303);
            }

            // Each action button carries the target user ID as its object name for the friend
            // button handler.
            Part_1Button_1.name = Part_1Button_3.name = Part_1Button_2.name = userinfo.UserID.ToString();
            Part_1Button_1.Button = FriendsUIBtn.BtnType.VisitFriendBtn;
            Part_1Button_3.Button = FriendsUIBtn.BtnType.InviteVisitBtn;
            Part_1Button_1Label.text = LanguageConfig.GetText(100149);
            Part_1Button_3Label.text = LanguageConfig.GetText(100150);
        }
        else
        {
            Part_1Button_3.gameObject.SetActive(false);
            Part_1Button_1.name = Part_1Button_2.name = userinfo.UserID.ToString();
            Part_1Button_1.Button = FriendsUIBtn.BtnType.VisitFriendBtn;
            Part_1Button_2.Button = FriendsUIBtn.BtnType.ApplyFriendBtn;
            Part_1Button_1Label.text = LanguageConfig.GetText(100149);
            Part_1Button_2Label.text = LanguageConfig.GetText(100146);
        }

        // From the race centre panel, buttons 2 and 3 are hidden and the state change is made with
        // false instead of true.
        if (mUIMain.CurPanelState != DataStyle.PanelState.RaceCenterPanel)
        {
            mUIMain.ChangPanelState(SelfState, true);
        }
        else
        {
            Part_1Button_2.gameObject.SetActive(false);
            Part_1Button_3.gameObject.SetActive(false);
            mUIMain.ChangPanelState(SelfState, false);
        }

        if (UserPortrait.width > 78)
        {
            UserPortraitTween.Play(true);
        }

        ModuleManager.GetPortraitLogicHandler().LoadPortrait(UserPortrait, userinfo.Icon);
    }

    #endregion Part_1

    #region Part_2

    /// <summary>
    /// 初始化信息修改界面
    /// </summary>
    private void Part_2_InfoEditInit()
    {
        // The gender is copied into CurGender so that toggling it edits only this copy until
        // ModifyRoleInfo sends it.
        CurGender = mGameData.Gender;
        NameInput.value = mGameData.PlayerName;
        CityInput.value = mGameData.PlayerCity;
        AgeInput.value = mGameData.PlayerAge.ToString();
        SignatureInput.value = mGameData.PlayerSignature;
        GenderInput.text = GetGender(mGameData.Gender);
        // Shows the stored portrait in the edit form and collapses the portrait option buttons.
        ModuleManager.GetPortraitLogicHandler().LoadPortrait(EditPortrait, mGameData.Portrait);
        ShowHideChangProtraitBtn(false);
    }

    /// <summary>
    /// 改变性别
    /// </summary>
    private void ChangGender()
    {
        // Flips between Male and Female; any other value becomes Female.
        switch (CurGender)
        {
            case DataStyle.EGender.Male:
                CurGender = DataStyle.EGender.Female;
                break;

            case DataStyle.EGender.Female:
                CurGender = DataStyle.EGender.Male;
                break;

            default:
                CurGender = DataStyle.EGender.Female;
                break;
        }

        GenderInput.text = GetGender(CurGender);
    }

    /// <summary>
    /// 性别说明
    /// </summary>
    /// <param name="Gender">性别</param>
    /// <returns>性别文本</returns>
    private string GetGender(DataStyle.EGender Gender)
    {
        string text;
        switch (Gender)
        {
            case DataStyle.EGender.Male:
                text = LanguageConfig.GetText(100160);
                break;

            case DataStyle.EGender.Female:
                text = LanguageConfig.GetText(100161);
                break;

            // Any other gender shows an empty label.
            default:
                text = string.Empty;
                break;
        }

        return text;
    }

    /// <summary>
    /// 获取性别精灵
    /// </summary>
    /// <param name="Gender">性别</param>
    /// <returns>精灵名</returns>
    private string GetGenderSprite(DataStyle.EGender Gender)
    {
        string sprite;
        switch (Gender)
        {
            case DataStyle.EGender.Male:
                sprite = "boy_icon";
                break;

            case DataStyle.EGender.Female:
                sprite = "girl_icon";
                break;

            // Any other gender falls back to the boy icon.
            default:
                sprite = "boy_icon";
                break;
        }

        return sprite;
    }

    /// <summary>
    /// 修改角色信息
    /// </summary>
    private void ChangRoleInfo()
    {
        if (IsOperating)
        {
            return;
        }
        // Issues the name change, profile change and portrait upload one after another. Each step
        // sets its own completion flag, and OnChangRoleInfoOK waits for all three.
        Debuger.Log("ChangRoleInfo");
        ChangeRoleName();
        ModifyRoleInfo();
        UploadPortrait();
    }

    /// <summary>
    /// 修改角色信息操作完成
    /// </summary>
    public void OnChangRoleInfoOK()
    {
        // Each success callback calls this, so whichever of the three finishes last refreshes the
        // player info panel and returns to Part_1.
        if (changnameok && changroleinfook && changportraitok)
        {
            mPlayerInfoUIManager.RefreshPlayerInfo();
            ChangePanelPart(DataStyle.PanelShowPart.Part_1);
        }
    }

    /// <summary>
    /// 修改角色名
    /// </summary>
    private void ChangeRoleName()
    {
        // A false return from ChangeRoleName marks the name step done at once. A true return
        // leaves it false until OnChangeRoleNameOK.
        changnameok = !mRoleInfoManager.ChangeRoleName(NameInput.label.text);
    }

    /// <summary>
    /// 修改角色名成功
    /// </summary>
    public void OnChangeRoleNameOK()
    {
        changnameok = true;
        OnChangRoleInfoOK();
    }

    /// <summary>
    /// 修改角色名失败
    /// </summary>
    public void OnChangeRoleNameFail(string err)
    {
        // A failure clears the flag, so the combined completion in OnChangRoleInfoOK does not
        // fire.
        changnameok = false;
        DefaultOperateFail(err);
    }

    /// <summary>
    /// 修改角色信息
    /// </summary>
    private void ModifyRoleInfo()
    {
        PtUserRoleModifyInfo ModifyInfo;

        ModifyInfo = new PtUserRoleModifyInfo();
        ModifyInfo.Gender = 1;
        // Age text that does not parse as an int keeps the stored age.
        int age;
        ModifyInfo.Age = int.TryParse(AgeInput.label.text, out age) ? age : mGameData.PlayerAge;
        ModifyInfo.City = CityInput.label.text;
        ModifyInfo.Signature = SignatureInput.label.text;
        // The gender sent is the edited CurGender cast to byte.
        ModifyInfo.Gender = (byte)CurGender;
        // The flag is cleared unconditionally because this request is always sent; only
        // OnModifyRoleInfoOK sets it.
        changroleinfook = false;
        mRoleInfoManager.ModifyRoleInfo(ModifyInfo);
    }

    /// <summary>
    /// 修改角色信息成功
    /// </summary>
    public void OnModifyRoleInfoOK()
    {
        changroleinfook = true;
        OnChangRoleInfoOK();
    }

    /// <summary>
    /// 修改角色信息失败
    /// </summary>
    public void OnModifyRoleInfoFail(string err)
    {
        changroleinfook = false;
        DefaultOperateFail(err);
    }

    /// <summary>
    /// 隐藏或显示更改头像按钮
    /// </summary>
    /// <param name="isShow">是否显示</param>
	private void ShowHideChangProtraitBtn(bool isShow)
    {
        ChangPortraitBtn.SetActive(isShow);
    }

    /// <summary>
    /// 选择图片成功
    /// </summary>
    public void OnChooseFileOk()
    {
        // Only the preview changes here; the image is sent when UploadPortrait runs as part of
        // ChangRoleInfo.
        EditPortrait.mainTexture = ModuleManager.GetPortraitLogicHandler().GetTexture();
    }

    /// <summary>
    /// 上传头像
    /// </summary>
    private void UploadPortrait()
    {
        // As with the name, a false return counts the portrait step as done at once, while a true
        // return waits for OnChangePortraitOk.
        changportraitok = !ModuleManager.GetPortraitLogicHandler().UploadPortrait();
    }

    /// <summary>
    /// 上传头像成功
    /// </summary>
    public void OnChangePortraitOk()
    {
        changportraitok = true;
        OnChangRoleInfoOK();
    }

    /// <summary>
    /// 上传头像失败
    /// </summary>
    public void OnChangePortraitFail(string err)
    {
        changportraitok = false;
        DefaultOperateFail(err);
    }

    #endregion Part_2

    #region Part_4

    /// <summary>
    /// 赛车收藏初始化
    /// </summary>
    private void Part_4_CarsCollectInit()
    {
        StringBuilder builder;
        PlayerLevelTitleInfo LevelTitleinfo = OtherConfig.GetPlayerLevelTitleInfo(mGameData.HasCarLevelTitle);
        PlayerStarTitleInfo StarTitleinfo = OtherConfig.GetPlayerStarTitleInfo(mGameData.HasCarStarTitle);

        // The target is the next title, clamped to the highest ID. Example: level title 3 shows
        // the total against title 4's LevelNum, and at the maximum it shows the maximum's own
        // requirement.
        int MaxLevelTitleID = Mathf.Clamp(mGameData.HasCarLevelTitle + 1, 0, OtherConfig.MaxLevelTitleID);
        int MaxStarTitleID = Mathf.Clamp(mGameData.HasCarStarTitle + 1, 0, OtherConfig.MaxStarTitleID);

        builder = new StringBuilder();
        builder.Append(mGameData.GetTotalCarLevel);
        builder.Append('/');
        builder.Append(OtherConfig.GetPlayerLevelTitleInfo(MaxLevelTitleID).LevelNum);
        CarTotalLevelNum.text = builder.ToString();

        builder = new StringBuilder();
        builder.Append(mGameData.GetTotalCarStar);
        builder.Append('/');
        builder.Append(OtherConfig.GetPlayerStarTitleInfo(MaxStarTitleID).StarNum);
        CarTotalStarNum.text = builder.ToString();

        builder = new StringBuilder();
        builder.Append(LanguageConfig.GetText(LevelTitleinfo.NameID));
        PlayerCarLevelTitle.text = builder.ToString();

        builder = new StringBuilder();
        builder.Append(LanguageConfig.GetText(StarTitleinfo.NameID));
        PlayerCarStarTitle.text = builder.ToString();

        // The level title shows its DefUp and Spd, and the star title its AtkUp and Pow, through
        // format texts 100183 and 100186.
        LevelTitleEffect.text = string.Format(LanguageConfig.GetText(100183), LevelTitleinfo.DefUp, LevelTitleinfo.Spd);
        StarTitleEffect.text = string.Format(LanguageConfig.GetText(100186), StarTitleinfo.AtkUp, StarTitleinfo.Pow);
    }

    /// <summary>
    /// 初始化赛车收藏列表
    /// </summary>
    private void UserCollectCarsInit()
    {
        GameObject go;
        RoleInfoUICollectCarItem item;
        // Rows step by (ItemSlope, 1, 0) * -180 from (3, 25, 0), so each row sits 180 units lower
        // than the one before.
        int Xslope = -180;
        int size;
        int addsize = 0;
        Vector3 FixedPosition = new Vector3(3, 25, 0);
        Vector3 CurOffSet = new Vector3(GameDefine.ItemSlope, 1, 0) * Xslope;

        // One row per five car types, rounded up. Example: 12 types give size 3 and addsize 3, so
        // 15 slots are made and the last 3 are hidden.
        if (KartConfig.KartDescribeDic.Count % 5 == 0)
        {
            size = KartConfig.KartDescribeDic.Count / 5;
        }
        else
        {
            addsize = 5 - KartConfig.KartDescribeDic.Count % 5;
            size = KartConfig.KartDescribeDic.Count / 5 + 1;
        }

        Debuger.Log(KartConfig.KartDescribeDic.Count + "|" + size + "|" + addsize);

        for (int index = 0; index < size; index++)
        {
            go = Instantiate(CollectCarItem.SelfGO) as GameObject;
            item = go.GetComponent<RoleInfoUICollectCarItem>();
            item.SelfTF.parent = PanelPart_4List;
            item.SelfTF.localPosition = FixedPosition + CurOffSet * index;
            // Every row's slots go into one flat list. The count of 5 used above must match the
            // number of entries each row's CollectCarInfo holds.
            UserCollectCarList.AddRange(item.CollectCarInfo);
        }

        if (addsize != 0)
        {
            // Hides the trailing padding slots of the last row, counted back from the end of the
            // flat list.
            for (int index = UserCollectCarList.Count - addsize; index < UserCollectCarList.Count; index++)
            {
                UserCollectCarList[index].SelfGO.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 刷新赛车收藏列表
    /// </summary>
    private void RefreshCollectCarsItem()
    {
        int index = 0;
        // Slot order follows the enumeration order of KartDescribeDic. The flat list built in
        // UserCollectCarsInit must have a slot for every entry.
        foreach (int Type in KartConfig.KartDescribeDic.Keys)
        {
            KartDescribeInfo KartDescribe = KartConfig.KartDescribeDic[Type];
            RoleInfoUICarItem item = UserCollectCarList[index];
            item.Icon.spriteName = KartDescribe.Icon;
            item.Icon.MakePixelPerfect();

            item.Name.text = LanguageConfig.GetText(KartDescribe.NameID);
         
            // A car type the player does not own hides its icon, stars, level and button
            // background and shows the info label instead.
            if (!mGameData.UserHaveCarWithCarIDDic.ContainsKey(Type))
            {
                item.Stars.gameObject.SetActive(false);
                item.Capacity.gameObject.SetActive(false);
                item.BtnBack.enabled = false;
                item.CarInfoLabel.enabled = true;
                item.Icon.enabled = false;
            }
            else
            {
                // An owned car type shows its level in Capacity and its star level.
                DataStyle.CarShareInfo kart = mGameData.UserHaveCarWithCarIDDic[Type];
                item.Stars.gameObject.SetActive(true);
                item.Capacity.gameObject.SetActive(true);
                item.BtnBack.enabled = true;
                item.Capacity.text = kart.Level.ToString();
                UIHelper.ShowStars(item.Stars, kart.StarLevel, DataStyle.ShowStarType.CarStar);   
                item.CarInfoLabel.enabled = false;
                item.Icon.enabled = true;
            }
            index++;
        }
    }

    /// <summary>
    /// 释放赛车按钮
    /// </summary>
    private void ReleaseCar(int carid)
    {
        if (IsOperating)
        {
            return;
        }

        // The dictionary indexer throws KeyNotFoundException for an unknown car ID. A car already
        // on display cannot be released again.
        if (mGameData.UserHaveKartWithUserCarIDDic[carid].IsShow > 0)
        {
            return;
        }

        // The result callbacks and OperateCarID are set only when the release request returns
        // true.
        if (mSelectCarPlatform.ReleaseCar(carid))
        {
            OperateCarID = carid;
            CurOnOperateOK = OnReleaseCarOK;
            CurOnOperateFail = DefaultOperateFail;
        }
    }

    /// <summary>
    /// 操作赛车后更改按钮状态
    /// </summary>
    private void OneOperateCarOK()
    {
        RoleInfoUICarItem item = null;
        // Reads the car's current IsShow from GameData after the operation, so the button matches
        // the new state.
        DataStyle.CarShareInfo cursharecarinfo = mGameData.UserHaveKartWithUserCarIDDic[OperateCarID];

        for (int index = 0; index < UserHaveCarList.Count; index++)
        {
            // Finds the row through the car ID stored in the button's name in RefreshCarsItems. If
            // that row is not on the current page, nothing changes.
            if (UserHaveCarList[index].Button_1.name.Equals(OperateCarID.ToString()))
            {
                item = UserHaveCarList[index];
                break;
            }
        }

        if (item == null)
        {
            return;
        }

        Debuger.Log(OperateCarID);

        // Same button styling rule as in RefreshCarsItems: recall for a displayed car, release
        // otherwise.
        if (cursharecarinfo.IsShow > 0)
        {
            item.BtnLabel.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_10];
            item.BtnBack.spriteName = "yellow_btn";
            item.BtnLabel.text = LanguageConfig.GetText(100163);
            item.Button_1.Button = RoleInfoUIBtn.BtnType.CallInCarrBtn;
        }
        else
        {
            item.BtnLabel.color = (Color)ColorConfig.GameColorDic[DataStyle.ColorType.Type_13];
            item.BtnBack.spriteName = "blue_btn";
            item.BtnLabel.text = LanguageConfig.GetText(100162);
            item.Button_1.Button = RoleInfoUIBtn.BtnType.ReleaseCarBtn;
        }
    }

    /// <summary>
    /// 释放赛车操作成功
    /// </summary>
    private void OnReleaseCarOK()
    {
        OneOperateCarOK();
    }

    /// <summary>
    /// 召回赛车按钮
    /// </summary>
    private void CallInCar(int carid)
    {
        if (IsOperating)
        {
            return;
        }

        // Only a car on display can be recalled; the request is addressed by the car's ParkingID.
        if (mGameData.UserHaveKartWithUserCarIDDic[carid].IsShow <= 0)
        {
            return;
        }

        mSelectCarPlatform.CallInCar(mGameData.UserHaveKartWithUserCarIDDic[carid].ParkingID);
        // Unlike ReleaseCar, the callbacks here are set whatever the CallInCar call returns.
        OperateCarID = carid;
        CurOnOperateOK = OnCallInCarOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 召回赛车操作成功
    /// </summary>
    private void OnCallInCarOK()
    {
        OneOperateCarOK();
    }

    /// <summary>
    /// 改变到上一页
    /// </summary>
    private void ChangLastPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_3:
                // Only Part_3 pages; in other parts the page stays the same and the current part
                // is just refreshed.
                if (CurPart_3Page <= 1)
                {
                    return;
                }
                CurPart_3Page--;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }

    /// <summary>
    /// 改变到下一页
    /// </summary>
    private void ChangNextPage()
    {
        switch (CurPanelPart)
        {
            case DataStyle.PanelShowPart.Part_3:
                // Stops at Part_3TotalPage. With 0 pages, page 1 is already at or past the limit,
                // so the page never advances.
                if (CurPart_3Page >= Part_3TotalPage)
                {
                    return;
                }
                CurPart_3Page++;
                break;
        }
        RefreshPanelItems(CurPanelPart);
    }

    #endregion Part_4

    # region Part_5

    /// <summary>
    /// 宣言初始化
    /// </summary>
    private void Part_5_SloganInit()
    {
        // Entering the slogan part always starts in read-only mode.
        EnterExitSolganEditMode(false);
    }

    /// <summary>
    /// 进入退出编辑模式
    /// </summary>
    /// <param name="editmode">是否进入编辑模式</param>
    private void EnterExitSolganEditMode(bool editmode)
    {
        // The inputs are reloaded from the stored slogans each time, so leaving edit mode discards
        // unsaved text.
        ReadyInput.value = mGameData.ReadyCatchline;
        OverTakeInput.value = mGameData.OverTakeCatchline;
        // Enabling or disabling the input colliders is what makes the fields editable or not.
        ReadyInput.collider.enabled = editmode;
        OverTakeInput.collider.enabled = editmode;
        SureChangeSloganBtn.SetActive(editmode);
        EnSloganEditBtn.SetActive(!editmode);
        ExSloganEditBtn.SetActive(editmode);
        ReadyCost.gameObject.SetActive(editmode);
        OvertakeCost.gameObject.SetActive(editmode);
        // Both cost labels show the same GameDefine.CHANG_CATCHLINE value.
        ReadyCost.text = GameDefine.CHANG_CATCHLINE.ToString();
        OvertakeCost.text = GameDefine.CHANG_CATCHLINE.ToString();
    }

    /// <summary>
    /// 设置宣言
    /// </summary>
    private void SetCatchline()
    {
        if (IsOperating)
        {
            return;
        }

        // When SetCatchline returns false the form leaves edit mode and no callbacks are
        // registered; otherwise OnSetCatchlineOK exits edit mode and shows prompt 100271.
        if (!mRoleInfoManager.SetCatchline(ReadyInput.value, OverTakeInput.value))
        {
            EnterExitSolganEditMode(false);
            return;
        }

        CurOnOperateOK = OnSetCatchlineOK;
        CurOnOperateFail = DefaultOperateFail;
    }

    /// <summary>
    /// 宣言修改成功
    /// </summary>
    private void OnSetCatchlineOK()
    {
        EnterExitSolganEditMode(false);
        UIHelper.PopPromptMessage(100271, DataStyle.TextType.None);
    }

    #endregion Part_5

    #region ExternalCall

    /// <summary>
    /// 打开赛车操作面板
    /// </summary>
    public void OpenCarsOperatePart()
    {
        // Only works from the main panel; it changes the panel state first and then opens the
        // owned-car part.
        if (mUIMain.CurPanelState != DataStyle.PanelState.MainPanel)
        {
            return;
        }
        mUIMain.ChangPanelState(SelfState, false);
        ChangePanelPart(DataStyle.PanelShowPart.Part_3);
    }
    #endregion ExternalCall

    #endregion Method
}
