/*
 * Drives the WiFi race screens: a join list of discovered hosts, a create panel where the host
 * picks race settings, and a waiting room that lists players. OpenWiFiPanel is the state machine.
 * It records the new WiFiState, runs that state's init and toggles the panels. Joining and waiting
 * each start a once-a-second coroutine whose loop runs only while its state is current, rebuilding
 * pooled row clones from HostP2PRaceInfoList or the player list. NetWiFiLogic does the networking;
 * this class hands it itself through CreateInit and JoinInit. Results come back in through public
 * methods such as AddOneHostInfo, JoinClickOK and OnStartWiFiGame.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class WiFiUIManager : BaseUIManager
{
	
    #region private variable

    /// <summary>
    /// Set in OnAwakeInit; instance returns null before then.
    /// </summary>
    private static WiFiUIManager minstance;

    private DataStyle.WiFiState mCurWiFiState = DataStyle.WiFiState.None;

    private DataStyle.WiFiDriverState mCurWiFiDriverState = DataStyle.WiFiDriverState.Joiner;

    /// <summary>
    /// Placeholder values; OnStartInit replaces both defaults with the template items' positions.
    /// </summary>
    private Vector3 DefaultWaitPos = new Vector3(0f, 160f, 0f);

    private Vector3 DefaultJoinPos = new Vector3(0f, 160f, 0f);

    /// <summary>
    /// Row spacing: row i sits at its default plus i times this offset, so with a default y of 160,
    /// row 2 lands at y 0.
    /// </summary>
    private Vector3 Offset = new Vector3(0f, -80f, 0f);

    private GameData mGameData = null;

    #endregion

    #region public variable

    public static WiFiUIManager instance
    {
        get
        {
            return WiFiUIManager.minstance;
        }
    }

    public DataStyle.WiFiState CurWiFiState
    {
        get
        {
            return this.mCurWiFiState;
        }
        set
        {
            this.mCurWiFiState = value;
        }
    }

    public DataStyle.WiFiDriverState CurWiFiDriverState
    {
        get
        {
            return this.mCurWiFiDriverState;
        }
        set
        {
            this.mCurWiFiDriverState = value;
        }
    }
    /*------------ Root -----------------*/
    public RaceCenterUIManager FatherManager;

    public GameObject Root;

    public GameObject JoinPanel;

    public GameObject CreatePanel;

    public GameObject WatingPanel;



    /*---------------- Creat Panle--------------*/

    public GameObject NextButton;

    public UISprite NextButtonSprite;

    public GameObject GarageButton;

    public UILabel CRaceModeLable;

    public UILabel CMapCountLable;

    public UISprite CMapSprite;

    public UILabel CMapNameLable;

    /*------------------ Waiting Panel --------------*/

    public WiFiJoinUIItem mWiFiJoinItem;

    public Transform JoinDragPanel;

    public UILabel WMapNameLable;

    public UISprite WMapSprite;

    public UILabel WHostPlayerNameLable;

    public UILabel WRaceModeLable;

    public Transform WWaitDragPanle;

    public WiFiWaitingPlayerUIItem mWiFiWaitingPlayerItem;

    /*------------------ Use Data ----------------*/

    public P2PRaceInfo CurP2PRaceInfo = null;

    /// <summary>
    /// Recreated empty each time the joining state is entered, so hosts seen earlier do not carry
    /// over.
    /// </summary>
    public List<P2PRaceInfo> HostP2PRaceInfoList = null;        //Host List

    public List<P2PPlayerInfo> WiFiWaitingPlayerInfoList = null;      //joiner List

    /// <summary>
    /// Pooled row objects, created lazily and kept across states; each refresh grows or trims them
    /// to match their data list.
    /// </summary>
    public List<WiFiJoinUIItem> HostWiFiJoinUIItemList = null;

    public List<WiFiWaitingPlayerUIItem> WiFiWaitingPlayerUIItemList = null;
    #endregion

    #region public methods
    /// <summary>
    /// Raises the awake init event.
    /// </summary>
    protected override void OnAwakeInit()
    {
        WiFiUIManager.minstance = this;
    }

    /// <summary>
    /// Raises the start init event.
    /// </summary>
    protected override void OnStartInit()
    {
        // The templates stay hidden; every visible row is a clone of one of them.
        mWiFiJoinItem.SelfGO.SetActive(false);
        mWiFiWaitingPlayerItem.SelfGO.SetActive(false);

        mGameData = GameData.instance;

        DefaultJoinPos = mWiFiJoinItem.SelfTF.localPosition;
        DefaultWaitPos = mWiFiWaitingPlayerItem.SelfTF.localPosition;
    }

    /// <summary>
    /// Raises the open event.
    /// </summary>
    protected override void OnOpen()
    {
        this.ShowUI();

        this.OpenWiFiPanel(DataStyle.WiFiState.JoiningState);

        UIHelper.PopPromptMessage(100925, DataStyle.TextType.None);
    }

    /// <summary>
    /// Raises the close event.
    /// </summary>
    protected override void OnClose()
    {
        this.StopAllCoroutines();

        // Stops the host-list and waiting-room polling before networking stops and the UI is
        // hidden.
        MonoSingleton<NetWiFiLogic>.Instance.Stop();

        this.OpenWiFiPanel(DataStyle.WiFiState.None);
    }

    /// <summary>
    /// Opens the WiFi panel.
    /// </summary>
    /// <param name="state">State.</param>
    public void OpenWiFiPanel(DataStyle.WiFiState state = DataStyle.WiFiState.JoiningState)
    {

        // Acts only on a real change, so asking for the current state again does not rerun its
        // init or restart its coroutine.
        if (this.CurWiFiState != state)
        {
            switch (this.CurWiFiState)
            {
                case DataStyle.WiFiState.CreatingState:
                    {
                    }
                    break;
                case DataStyle.WiFiState.JoiningState:
                    {

                    }
                    break;
                case DataStyle.WiFiState.PlayState:
                    {

                    }
                    break;
                case DataStyle.WiFiState.WaitingState:
                    {

                    }
                    break;
            }
            // Set before the init below, because the coroutines started there loop only while the
            // state matches; setting it later would make them end at once.
            this.CurWiFiState = state;

            switch (state)
            {
                case DataStyle.WiFiState.CreatingState:
                    {
                        FatherManager.PanelLeftBtns.SetActive(false);
                        this.WiFiCreatingInit();
                        // Flags in order: root, next button, garage button, join panel, create
                        // panel, waiting panel.
                        this.ShowHideWiFiElement(true, true, false, false, true, false);
                        break;
                    }
                case DataStyle.WiFiState.JoiningState:
                    {
                        FatherManager.PanelLeftBtns.SetActive(true);
                        this.WiFiJoiningInit();
                        this.ShowHideWiFiElement(true, false, false, true, false, false);
                        break;
                    }
                case DataStyle.WiFiState.WaitingState:
                    {
                        FatherManager.PanelLeftBtns.SetActive(false);
                        this.WiFiWaitingInit();
                        // The next button, which starts the game from the waiting room, is shown
                        // only to the creator.
                        this.ShowHideWiFiElement(true, this.CurWiFiDriverState == DataStyle.WiFiDriverState.Creater, true, false, false, true);
                        break;
                    }
                case DataStyle.WiFiState.None:
                    {
                        this.ShowHideWiFiElement(false, false, false, false, false, false);
                        break;
                    }

            }
        }
    }

    private void ShowHideWiFiElement(bool root, bool nextBtn, bool garageBtn, bool joinPanel, bool creatPanel, bool waitingPanel)
    {
        Root.SetActive(root);
        NextButton.SetActive(nextBtn);
        GarageButton.SetActive(garageBtn);
        JoinPanel.SetActive(joinPanel);
        CreatePanel.SetActive(creatPanel);
        WatingPanel.SetActive(waitingPanel);
    }

    public void NextBtnClick()
    {
        // In creating, Next confirms the settings; in waiting, only the creator can start; in any
        // other state nothing happens.
        switch (this.CurWiFiState)
        {
            case DataStyle.WiFiState.CreatingState:
                {
                    this.WiFiCreatingOK();
                }
                break;
            case DataStyle.WiFiState.WaitingState:
                {
                    if (this.CurWiFiDriverState == DataStyle.WiFiDriverState.Creater)
                    {
                        this.StartWiFiGame();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Returns true only when leaving the joining state, which also stops networking and hides the
    /// whole WiFi UI; every other state steps back inside it and returns false.
    /// </summary>
    public bool BackBtnClick()
    {
        switch (this.CurWiFiState)
        {
            case DataStyle.WiFiState.WaitingState:
                {
                    this.StopAllCoroutines();
                    // A creator goes back to editing settings; a joiner goes back to the host
                    // list.
                    if (this.CurWiFiDriverState == DataStyle.WiFiDriverState.Creater)
                    {
                        this.OpenWiFiPanel(DataStyle.WiFiState.CreatingState);
                    }
                    else if (this.CurWiFiDriverState == DataStyle.WiFiDriverState.Joiner)
                    {
                        this.OpenWiFiPanel(DataStyle.WiFiState.JoiningState);
                    }
                }
                break;
            case DataStyle.WiFiState.JoiningState:
                {
                    this.StopAllCoroutines();
                    MonoSingleton<NetWiFiLogic>.Instance.Stop();

                    this.OpenWiFiPanel(DataStyle.WiFiState.None);

                    return true;
                }
            case DataStyle.WiFiState.CreatingState:
                {
                    // The parameter's default sends creating back to joining.
                    this.OpenWiFiPanel();
                }
                break;
        }
        return false;
    }

    public void JoinClick(int id)
    {
        // Ids at or past the end of the host list are ignored; id is the row index given to the
        // join button name in WiFiHostInfoItemRefresh.
        if (Helper.Abs(id) >= HostP2PRaceInfoList.Count)
        {
            return;
        }
        MonoSingleton<NetWiFiLogic>.Instance.JoinGame(HostP2PRaceInfoList[id].Ip, HostP2PRaceInfoList[id].Port);
    }

    /// <summary>
    /// Called with the race that was joined; it becomes the race shown in the waiting room.
    /// </summary>
    public void JoinClickOK(P2PRaceInfo raceinfo)
    {
        this.CurP2PRaceInfo = raceinfo;
        this.OpenWiFiPanel(DataStyle.WiFiState.WaitingState);
    }

    public void OpenJoinPanel()
    {
        this.OpenWiFiPanel();
    }

    public void OpenGaragePanel()
    {

    }

    public void CloseGaragePanel()
    {
       
    }

    public void CreateBtnClick()
    {
        this.OpenWiFiPanel(DataStyle.WiFiState.CreatingState);
    }

    public void RaceModeSelect(int id)
    {
        // id is a step added to the race mode; a sum above 5 wraps to Speed, a sum below 2 wraps
        // to PlusSpeed, anything else is applied as is.
        if ((int)(CurP2PRaceInfo.RaceMode + id) > 5)
        {
            CurP2PRaceInfo.RaceMode = DataStyle.CarRaceType.Speed;
        }
        else if ((int)(CurP2PRaceInfo.RaceMode + id) < 2)
        {
            CurP2PRaceInfo.RaceMode = DataStyle.CarRaceType.PlusSpeed;
        }
        else
        {
            this.CurP2PRaceInfo.RaceMode += id;
        }

        this.WiFiCreatingUIRefresh();
    }

    public void MapLapSelect(int id)
    {
        // Laps cycle between 1 and 20: 20 plus 1 gives 1, and 1 minus 1 gives 20.
        if (CurP2PRaceInfo.LapCount + id > 20)
        {
            CurP2PRaceInfo.LapCount = 1;
        }
        else if (CurP2PRaceInfo.LapCount + id < 1)
        {
            CurP2PRaceInfo.LapCount = 20;
        }
        else
        {
            CurP2PRaceInfo.LapCount += id;
        }

        this.WiFiCreatingUIRefresh();
    }

    public void CarTypeSelect(int id)
    {
        // Car type cycles through the values 0 to 3, wrapping to None above and to Props below.
        if ((int)(CurP2PRaceInfo.CarTypes + id) > 3)
        {
            CurP2PRaceInfo.CarTypes = DataStyle.CarType.None;
        }
        else if ((int)(CurP2PRaceInfo.CarTypes + id) < 0)
        {
            CurP2PRaceInfo.CarTypes = DataStyle.CarType.Props;
        }
        else
        {
            this.CurP2PRaceInfo.CarTypes += id;
        }

        this.WiFiCreatingUIRefresh();
    }

    public void MapSelect(int id)
    {
        // Steps by list position (ListID) and cycles over positions 1 to Count-1: with 5 maps,
        // position 4 plus 1 wraps to MapInfoList[1]. Position 0 is never chosen.
        if (MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].ListID + id >= MapConfig.MapInfoList.Count)
        {
            CurP2PRaceInfo.MapID = MapConfig.MapInfoList[1].ID;
        }
        else if (MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].ListID + id < 1)
        {
            CurP2PRaceInfo.MapID = MapConfig.MapInfoList[MapConfig.MapInfoList.Count - 1].ID;
        }
        else
        {
            CurP2PRaceInfo.MapID = MapConfig.MapInfoList[MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].ListID + id].ID;
        }

        this.WiFiCreatingUIRefresh();
    }

    public void StartWiFiGame()
    {
        // A game needs at least two players. The start coroutine runs on the NetWiFiLogic object,
        // so StopAllCoroutines here stops only this manager's polling.
        if (WiFiWaitingPlayerInfoList.Count >= 2)
        {
            MonoSingleton<NetWiFiLogic>.Instance.StartCoroutine(MonoSingleton<NetWiFiLogic>.Instance.StartGame());
            this.StopAllCoroutines();
        }
        else
        {
            UIHelper.PopPromptMessage(100886, DataStyle.TextType.Warn);
        }
    }

    public void OnStartWiFiGame(string host)
    {
        // Ignored unless the waiting room is open and the announcing host is the host of the race
        // joined here.
        if (this.mCurWiFiState == DataStyle.WiFiState.WaitingState && host.Equals(this.CurP2PRaceInfo.HostName))
        {
            this.OpenWiFiPanel(DataStyle.WiFiState.None);
            this.StopAllCoroutines();
            ScenceMain.instance.StartWiFiGame();
        }
    }

    #region PlayerItem creat

    private void WiFiCreatingInit()        //P2P Host
    {
        this.CurWiFiDriverState = DataStyle.WiFiDriverState.Creater;
        // Stops the host-list poll; stopping by name works because it was started by the same name
        // in WiFiJoiningInit.
        this.StopCoroutine("GetCurWiFiHostUpdate");

        MonoSingleton<NetWiFiLogic>.Instance.CreateInit(this);

        // New host settings built from the local player's profile, this device's IP address and
        // the P2P port, starting with Speed mode, no car-type limit and the map at list position
        // 1.
        CurP2PRaceInfo = new P2PRaceInfo(mGameData.PlayerName, (int)mGameData.PlayerLevel, mGameData.PlayerSignature, mGameData.Portrait,
          DataStyle.CarRaceType.Speed, 10, 1, DataStyle.CarType.None, MapConfig.MapInfoList[1].ID, UnityEngine.Network.player.ipAddress,
             Singleton<P2PManager>.Instance.Port);
        WiFiCreatingUIRefresh();
    }

    private void WiFiCreatingUIRefresh()       //P2P Host
    {
        // Race-mode labels are text ids offset by the mode value, starting from 101100.
        this.CRaceModeLable.text = LanguageConfig.GetText(101100 + (int)CurP2PRaceInfo.RaceMode);
        this.CMapCountLable.text = CurP2PRaceInfo.LapCount + LanguageConfig.GetText(105000);
        this.CMapSprite.spriteName = MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].Map_Icon;
        this.CMapSprite.MakePixelPerfect();
        // A map's Name holds a numeric text id, parsed here before lookup.
        this.CMapNameLable.text = LanguageConfig.GetText(int.Parse(MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].Name));
    }

    private void WiFiCreatingOK()              //Host
    {
        // Sends the chosen settings to NetWiFiLogic, then opens the waiting room as host.
        MonoSingleton<NetWiFiLogic>.Instance.CreateOk(CurP2PRaceInfo);
        this.OpenWiFiPanel(DataStyle.WiFiState.WaitingState);
    }
    #endregion

    #region PlayerItem Join 
    private void WiFiJoiningInit()           //P2P Client
    {
        this.CurWiFiDriverState = DataStyle.WiFiDriverState.Joiner;
        MonoSingleton<NetWiFiLogic>.Instance.JoinInit(this);

        // The row-item list survives, and the next refresh trims it to the new, empty host list.
        this.HostP2PRaceInfoList = new List<P2PRaceInfo>();
        if (this.HostWiFiJoinUIItemList == null)
        {
            this.HostWiFiJoinUIItemList = new List<WiFiJoinUIItem>();
        }

        // Started by name so WiFiCreatingInit can stop it by name.
        this.StartCoroutine("GetCurWiFiHostUpdate");
    }

    private void WiFiWaitingInit()      //Client
    {
        if (this.WiFiWaitingPlayerUIItemList == null)
        {
            this.WiFiWaitingPlayerUIItemList = new List<WiFiWaitingPlayerUIItem>();
        }

        // Race details are filled once on entry; only the player rows keep refreshing.
        this.WiFiWaitingUIInfoRefresh();
        this.StartCoroutine("WiFiWaitingUIPlayerUpdate");
    }

    #region Creat Use Function

    private void WiFiWaitingUIInfoRefresh()
    {
        this.WMapNameLable.text = LanguageConfig.GetText(int.Parse(MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].Name));
        this.WHostPlayerNameLable.text = CurP2PRaceInfo.HostName;
        this.WRaceModeLable.text = LanguageConfig.GetText(101100 + (int)CurP2PRaceInfo.RaceMode);
        this.WMapSprite.spriteName = MapConfig.MapInfoIdDict[CurP2PRaceInfo.MapID].Map_Icon;
        this.WMapSprite.MakePixelPerfect();
    }

    private IEnumerator WiFiWaitingUIPlayerUpdate()
    {
        // Ends on its own once the state leaves WaitingState.
        while (mCurWiFiState == DataStyle.WiFiState.WaitingState)
        {
            this.WiFiWaitingUIPlayerRefresh();
            yield return new WaitForSeconds(1f);
        }
    }

    private void WiFiWaitingUIPlayerRefresh()
    {
        // Player data comes from PlayerManager each second; the rows follow it by index.
        WiFiWaitingPlayerInfoList = Singleton<PlayerManager>.Instance.PlayerInfoList;

        int learsize = WiFiWaitingPlayerInfoList.Count, oldsize = WiFiWaitingPlayerUIItemList.Count;

        #region WiFiPlayerItem creat
        // Keeps the race's player count in NetWiFiLogic equal to the number of players listed.
        MonoSingleton<NetWiFiLogic>.Instance.CurRaceInfo.PlayerCount = learsize;      //update playercount
        // Grows the pool: each new clone is hidden, parented to the waiting panel and stacked by
        // index.
        for (int i = oldsize; i < learsize; i++)
        {
            GameObject player = (GameObject)GameObject.Instantiate(this.mWiFiWaitingPlayerItem.SelfGO);
            player.SetActive(false);
            this.WiFiWaitingPlayerUIItemList.Add(player.GetComponent<WiFiWaitingPlayerUIItem>());
            this.WiFiWaitingPlayerUIItemList[i].SelfTF.parent = this.WWaitDragPanle;
            this.WiFiWaitingPlayerUIItemList[i].SelfTF.localPosition = DefaultWaitPos + i * Offset;
        }

        #endregion

        #region JoinPlayerItem destory
        learsize = WiFiWaitingPlayerInfoList.Count;
        oldsize = WiFiWaitingPlayerUIItemList.Count;
        // Shrinks the pool by always removing at index learsize, so extra rows go from the tail: 5
        // rows for 3 players removes index 3 twice.
        for (int i = learsize; i < oldsize; i++)
        {
            GameObject.Destroy(this.WiFiWaitingPlayerUIItemList[learsize].SelfGO);
            this.WiFiWaitingPlayerUIItemList.RemoveAt(learsize);
        }
        #endregion

        learsize = WiFiWaitingPlayerInfoList.Count;
        oldsize = WiFiWaitingPlayerUIItemList.Count;

        // Row i shows player i; the counts match after the grow and shrink steps above.
        for (int i = 0; i < oldsize; i++)
        {
            this.WiFiWaitingPlayerUIItemList[i].DesLable.text = WiFiWaitingPlayerInfoList[i].Des;
            this.WiFiWaitingPlayerUIItemList[i].PlayerNameLable.text = WiFiWaitingPlayerInfoList[i].Name;
            PortraitManager.Instance.LoadPortrait(this.WiFiWaitingPlayerUIItemList[i].Photo, WiFiWaitingPlayerInfoList[i].PhotoName);
            this.WiFiWaitingPlayerUIItemList[i].WaitingLable.text = string.Empty;
            this.WiFiWaitingPlayerUIItemList[i].PlayerLevelLable.text = WiFiWaitingPlayerInfoList[i].PlayerLevel.ToString();

            this.WiFiWaitingPlayerUIItemList[i].setCarIcon(KartConfig.GetKartDescribeInfo(WiFiWaitingPlayerInfoList[i].CarId).Icon);
            this.WiFiWaitingPlayerUIItemList[i].setCarLevel(WiFiWaitingPlayerInfoList[i].CarLevel);
            this.WiFiWaitingPlayerUIItemList[i].setStarCount(WiFiWaitingPlayerInfoList[i].CarStar);

            // VipAndMemberTime holds two parts split on '|': a VIP level parsed as a byte, where
            // above 0 shows the VIP mark, and a date that Helper.IsMember checks for membership.
            string[] VipAndMem = WiFiWaitingPlayerInfoList[i].VipAndMemberTime.Split('|');

            this.WiFiWaitingPlayerUIItemList[i].VipGO.SetActive(byte.Parse(VipAndMem[0]) > 0);

            this.WiFiWaitingPlayerUIItemList[i].MemberGO.SetActive(Helper.IsMember(DateTime.Parse(VipAndMem[1])));

            // A new row is shown only after its fields have been filled.
            if (!this.WiFiWaitingPlayerUIItemList[i].SelfGO.activeInHierarchy)
            { this.WiFiWaitingPlayerUIItemList[i].SelfGO.SetActive(true); }
        }
    }
    #endregion
    #endregion
    #region Host List Update

    /// <summary>
    /// Gets the current WiFi host update.
    /// </summary>
    /// <returns>The current WiFi host update.</returns>
    private IEnumerator GetCurWiFiHostUpdate()
    {
        // Ends on its own once the state leaves JoiningState.
        while (this.mCurWiFiState == DataStyle.WiFiState.JoiningState)
        {
            this.WiFiHostInfoItemRefresh();

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Stamps the announcement time and replaces any entry with the same HostName, searching from
    /// the end; only an unseen host name is appended.
    /// </summary>
    public void AddOneHostInfo(P2PRaceInfo raceinfo)
    {
        int count = HostP2PRaceInfoList.Count;

        raceinfo.UpdateTime = Time.time;
        while (count-- > 0)
        {
            if (HostP2PRaceInfoList[count].HostName.Equals(raceinfo.HostName))
            {
                HostP2PRaceInfoList[count] = raceinfo;
                return;
            }
        }
        Debuger.Log("HaveOneWiFiHost");
        this.HostP2PRaceInfoList.Add(raceinfo);
    }

    private void ClearOldHostInfo()
    {
        // Removal goes through a copy because the source list cannot change while a foreach walks
        // it.
        List<P2PRaceInfo > TemList = new List<P2PRaceInfo>();
        TemList.AddRange(HostP2PRaceInfoList);

        foreach (P2PRaceInfo P in TemList)
        { 
            // Drops hosts not heard from within 0.6 s of this check, which runs once a second.
            if(Time.time - P.UpdateTime> 0.6f)
            {
                HostP2PRaceInfoList.Remove(P);
            }
        }
    }

    private void WiFiHostInfoItemRefresh()
    {
        // Order matters: stale hosts are removed first, then rows are trimmed, then rows are
        // added, so row count and row i match host i before the fill.
        ClearOldHostInfo();

        int learsize = this.HostWiFiJoinUIItemList.Count;
        int size = this.HostP2PRaceInfoList.Count;

        #region HostWiFiJoinUIItemList destory
        for (int i = size; i < learsize; i++)
        {
            // Always removes at index size, deleting the extra rows from the tail one by one.
            GameObject.Destroy(this.HostWiFiJoinUIItemList[size].SelfGO);
            this.HostWiFiJoinUIItemList.RemoveAt(size);
        }
        #endregion

        learsize = this.HostWiFiJoinUIItemList.Count;
        size = this.HostP2PRaceInfoList.Count;

        #region HostWiFiJoinUIItemList creat
        for (int i = learsize; i < size; i++)
        {
            // Each new join row starts hidden and is stacked under the join panel by index.
            GameObject join = (GameObject)GameObject.Instantiate(this.mWiFiJoinItem.SelfGO);
            join.SetActive(false);
            this.HostWiFiJoinUIItemList.Add(join.GetComponent<WiFiJoinUIItem>());
            this.HostWiFiJoinUIItemList[i].SelfTF.parent = this.JoinDragPanel;
            this.HostWiFiJoinUIItemList[i].SelfTF.localPosition = DefaultJoinPos + i * Offset;
        }
        #endregion

        learsize = this.HostWiFiJoinUIItemList.Count;
        size = this.HostP2PRaceInfoList.Count;
        for (int i = 0; i < learsize; i++)
        {
            this.HostWiFiJoinUIItemList[i].RaceModeLable.text = LanguageConfig.GetText(101100 + (int)this.HostP2PRaceInfoList[i].RaceMode);
            this.HostWiFiJoinUIItemList[i].PlayerCountLable.text = "x" + this.HostP2PRaceInfoList[i].PlayerCount;

            PortraitManager.Instance.LoadPortrait(this.HostWiFiJoinUIItemList[i].Photo, HostP2PRaceInfoList[i].Photo);

            this.HostWiFiJoinUIItemList[i].PlayerNameLable.text = HostP2PRaceInfoList[i].HostName;
            this.HostWiFiJoinUIItemList[i].PlayerLevelLable.text = this.HostP2PRaceInfoList[i].HostLevel.ToString();

            this.HostWiFiJoinUIItemList[i].DesLable.text = this.HostP2PRaceInfoList[i].Des;
            // The button name carries the row index, the index JoinClick takes into
            // HostP2PRaceInfoList.
            this.HostWiFiJoinUIItemList[i].JoinBtn.name = i.ToString();
            this.HostWiFiJoinUIItemList[i].SelfGO.SetActive(true);
        }
    }
    #endregion
    #endregion
}
