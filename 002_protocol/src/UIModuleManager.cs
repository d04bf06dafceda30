/*
 * Gives static access to the concrete managers behind UIMain's panels and lays out lists of NGUI
 * child objects. On first use, each UIModuleManager getter resolves its manager from
 * UIMain.instance.UIManagerDic through curInstance, then returns the cached field on later calls.
 * The fields are public, so clearing one forces a fresh lookup. UIPosition places its GameObjects
 * in a row or column under itself, then one frame later keeps them inside the enclosing UIPanel's
 * bounds.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using fastJSON;
using protocol;
using protocol.SCPacket;
using protocol.CSPacket;

public class UIModuleManager
{
    /// <summary>
    /// The getters never replace a non-null field, so a cached manager is kept until other code
    /// assigns the field.
    /// </summary>
    public static RoleInfoUIManager mRoleInfoUIManager;
    public static PlayerInfoUIManager mPlayerInfoUIManager;
    public static ChatUIManager mChatUIManager;
    public static RaceCenterUIManager mRaceCenterUIManager;
    public static InGameUIManager mInGameUIManager;
    public static GarageUIManager mGarageUIManager;
    public static TaskUIManager mTaskUIManager;
    public static FriendsUIManager mFriendsUIManager;
    public static ShopUIManager mShopUIManager;
    public static LoginUIManager mLoginUIManager;

    public static RoleInfoUIManager GetRoleInfoUIManager()
    {
        if (mRoleInfoUIManager == null)
        {
            // The indexer throws KeyNotFoundException when the panel is not registered; only the
            // PlayerInfo getter below tolerates a missing panel.
            mRoleInfoUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.RoleInfoPanel].curInstance<RoleInfoUIManager>();
        }
        return mRoleInfoUIManager;
    }
    public static PlayerInfoUIManager GetPlayerInfoUIManager()
    {
        if (mPlayerInfoUIManager == null)
        {
            // A missing panel leaves the field null, so null is returned and the lookup is retried
            // on the next call.
            if (UIMain.instance.UIManagerDic.TryGetValue(DataStyle.PanelState.PlayerInfoPanel, out var panel))
            {
                mPlayerInfoUIManager = panel.curInstance<PlayerInfoUIManager>();
            }
        }
        return mPlayerInfoUIManager;
    }
    public static ChatUIManager GetChatUIManager()
    {
        if (mChatUIManager == null)
        {
            mChatUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.ChatPanel].curInstance<ChatUIManager>();
        }
        return mChatUIManager;
    }
    public static RaceCenterUIManager  GetRaceCenterUIManager()
    {
        if (mRaceCenterUIManager == null)
        {
            mRaceCenterUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.RaceCenterPanel].curInstance<RaceCenterUIManager>();
        }
        return mRaceCenterUIManager;
    }
    public static InGameUIManager GetInGameUIManager()
    {
        if (mInGameUIManager == null)
        {
            mInGameUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.InGamePanel].curInstance<InGameUIManager>();
        }
        return mInGameUIManager;
    }
    public static GarageUIManager GetGarageUIManager()
    {
        if (mGarageUIManager == null)
        {
            mGarageUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.GaragePanel].curInstance<GarageUIManager>();
        }
        return mGarageUIManager;
    }
    public static TaskUIManager GetTaskUIManager()
    {
        if (mTaskUIManager == null)
        {
            mTaskUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.TaskPanel].curInstance<TaskUIManager>();
        }
        return mTaskUIManager;
    }
    public static FriendsUIManager GetFriendsUIManager()
    {
        if (mFriendsUIManager == null)
        {
            mFriendsUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.FriendsPanel].curInstance<FriendsUIManager>();
        }
        return mFriendsUIManager;
    }
    public static ShopUIManager GetShopUIManager()
    {
        if (mShopUIManager == null)
        {
            mShopUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.ShopPanel].curInstance<ShopUIManager>();
        }
        return mShopUIManager;
    }
    public static LoginUIManager GetLoginUIManager()
    {
        if (mLoginUIManager == null)
        {
            mLoginUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.LoginPanel].curInstance<LoginUIManager>();
        }
        return mLoginUIManager;
    }
}

public class UIPosition : MonoBehaviour
{
    public enum PositionWay
    {
        /// <summary>
        /// Only DeltaX steps along x; DeltaY and FreeDon both step along y.
        /// </summary>
        DeltaX=1,
        DeltaY=5,
        FreeDon=10,
    }
    public PositionWay PosiWay;
    public int DeltaValue;
    public List<GameObject> GameObjects = new List<GameObject>();
    #region 对象位置刷新
    /// <summary>
    /// 重新排列游戏物体
    /// </summary>
    public virtual void PosiGameObject()
    {
         Posi();
    }
    public virtual void ForDestroy()
    {
        // Null entries are skipped, inactive objects are activated before DestroyImmediate, and
        // the list is emptied afterwards.
        for (int i = GameObjects.Count - 1; i >= 0; i--)
        {
            if (GameObjects[i]==null)
            {
                continue;
            }
            if (!GameObjects[i].activeSelf)
            {
                GameObjects[i].SetActive(true);
            }
            DestroyImmediate(GameObjects[i]);
        }
        GameObjects.Clear();
    }
   
    void Posi()
    {
        
        Vector3 tmp = new Vector3(0f, 0f, 0f);
        for (int i = 0; i < GameObjects.Count; i++)
        {
            if (GameObjects[i] == null)
            {
                continue;
            }
            // Each non-null object is reparented here and placed DeltaValue further on than the
            // previous one. For example, DeltaValue 120 with DeltaX gives x = 0, 120, 240, and
            // null entries take no slot.
            GameObjects[i].transform.parent = this.transform;
            GameObjects[i].transform.localPosition = tmp;
            GameObjects[i].layer = this.gameObject.layer;
            if (PosiWay == PositionWay.DeltaX)
            {
                tmp.x += DeltaValue;
            }
            else
            {
                tmp.y += DeltaValue;
            }
        }
        // RefreshUI is started by its name as a string, so renaming that method requires changing
        // this string.
        StartCoroutine("RefreshUI");

    }

    public virtual void RomoveObj(string name)
    {
        
        for (int i = GameObjects.Count-1; i >=0; i--)
        {
            if (GameObjects[i] != null && GameObjects[i].name ==name)
            {
                // Destroy takes effect later, but the entry leaves the list at once, so the
                // following Posi no longer places it; every object with this name is removed.
                Destroy(GameObjects[i]);
                GameObjects.RemoveAt(i);
            }
        }
        Posi();
    }

    private IEnumerator RefreshUI()
    {
        // Yielding once delays the bounds constraint to the next frame, after the new positions
        // are in place.
        yield return 1;
        UIPanel mPanel = NGUITools.FindInParents<UIPanel> (this.gameObject);
        if (mPanel != null)
        {
            mPanel.ConstrainTargetToBounds(transform, true);
            mPanel.Refresh();
        }
    }
    #endregion
}
