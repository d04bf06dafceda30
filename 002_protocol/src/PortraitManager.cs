/*
 * Loads player portraits into UI textures and handles changing the current user's own portrait.
 * Names that start with the system prefix map to bundled textures cached by id. Other names are
 * downloaded from the portrait server and cached by name, with no cap. On Android, the photo
 * picker and the camera write to a temp file. OnChooseFileOk reads that file into mTex and
 * mTexData, and UploadPortrait sends those bytes. OnUploadOk either asks the server to change the
 * role photo or finishes directly. Both paths end in OnChangePortraitOk, which caches mTex under
 * the user's portrait name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using dataprotocol;

public class PortraitManager : MonoBehaviour, IPortraitEventHandler, IPortraitLogicHandler
{
    private static PortraitManager sInstance;
    public static PortraitManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                // Looks for GameCenter first, then TestGameCenter. If neither exists, the
                // GetComponent call throws.
                var go = GameObject.Find("GameCenter");
                if (go == null) go = GameObject.Find("TestGameCenter");
                sInstance = go.GetComponent<PortraitManager>();
            }
            return sInstance;
        }
    }

    void Awake()
    {
        sInstance = this;
    }

    void Start()
    {
        Init();
    }

    private Dictionary<int, Texture> mSystemPortraits = new Dictionary<int, Texture>();  //缓存在本地的系统头像
    public Dictionary<string, Texture> WebPortraitsCache = new Dictionary<string, Texture>();  //web头像缓存,缓存界面上滚动看到过的头像纹理

    public Texture2D mTex; //当前用户的原始图片
    private byte[] mTexData;  //本地图片的二进制数据

    private GameData mGameData;
    private NetUpDown mNetUpDown;
    private NetBehavior mNetBehavior;

    //AndriodSDK: 选择图片，拍照，传给Java空间.
    private AndroidJavaObject mMainActivity;

    public void Init()
    {
        //Java
        if (Application.platform == RuntimePlatform.Android)
        {
            // Set only on Android. Elsewhere mMainActivity stays null, so ChooseFile and Photo do
            // nothing.
            mMainActivity = (new AndroidJavaClass("com.unity3d.player.UnityPlayer")).GetStatic<AndroidJavaObject>("currentActivity");
        }

        mGameData = GameData.instance;
        mNetUpDown = NetUpDown.instance;
        mNetBehavior = NetBehavior.instance;
    }

    /// <summary> 取当前用户的头像 </summary>
    public Texture2D GetTexture()
    {
        return mTex;
    }

    #region interface impl..

    //在UI上加载头像
    public void LoadPortrait(UITexture tex, string name)
    {
        // The part after the prefix is parsed as the id, so a prefix followed by "12" gives id 12.
        // A non-numeric rest makes int.Parse throw. Null or empty names get the default portrait.
        if (name != null && name.StartsWith(GameDefine.SystemPortraitPrefix))
        {
            int id = int.Parse(name.Substring(GameDefine.SystemPortraitPrefix.Length));
            LoadSystemPortrait(tex, id);
        }
        else
        {
            if (!string.IsNullOrEmpty(name))
            {
                LoadWebPortrait(tex, name);
            }
            else
            {
                LoadSystemPortrait(tex, GameDefine.Default_Portrait);
            }
        }
    }

    //加载缓存图片
    public void LoadSystemPortrait(UITexture tex, int id)
    {
        Texture t;
        // The first request for an id loads the texture and keeps it; later requests reuse it.
        if (!mSystemPortraits.TryGetValue(id, out t))
        {
            t = Helper.LoadTexture("Portrait/" + id);
            mSystemPortraits.Add(id, t);
        }
        tex.mainTexture = t;
    }

    //加载web传过来的图片
    public void LoadWebPortrait(UITexture tex, string name)
    {
        StartCoroutine(LoadWebPortraitCoroutine(tex, name));
    }

    IEnumerator LoadWebPortraitCoroutine(UITexture tex, string name)
    {
        // A cached name is shown at once with no request.
        if (WebPortraitsCache.ContainsKey(name))
        {
            tex.mainTexture = WebPortraitsCache[name];
            yield break;
        }

        string url = GameDefine.PORTRAIT_SERVER_URL + name;

        WWW w = new WWW(url);
        
        yield return w;

        if (w.error != null)
        {
            Debuger.LogWarning(string.Format("Load web portrait error:{0}, url:{1}", w.error, url));
            // On a download error, the default portrait is shown. It is cached under the texture's
            // own name, not the requested one, so a later request for the same name downloads
            // again.
            var t = Helper.LoadTexture("Portrait/" + GameDefine.Default_Portrait);
            tex.mainTexture = t;
            if (!WebPortraitsCache.ContainsKey(t.name))
            {
                WebPortraitsCache.Add(t.name, t);
            }

            yield break;
        }

        try
        {
            Texture t = w.texture;
            // Renaming the texture to the requested name keeps its name in line with its cache
            // key.
            t.name = name;
            tex.mainTexture = t;
            // Two loads of the same name can both be in flight. This check stops the second Add
            // from throwing.
            if (!WebPortraitsCache.ContainsKey(name))
            {
                //下载到就缓存到本地,该地方并没有限制缓存上限
                WebPortraitsCache.Add(name, t);
            }
        }
        catch(Exception ex)
        {
            Debuger.LogWarning(string.Format("Load portrait tex error:{0}", ex.Message));
        }
    }

    //获取本地头像名称
    public string GetSystemPortraitName(int id)
    {
        return GameDefine.SystemPortraitPrefix + id;
    }

    //改变用户的web头像纹理
    public void SetSelfWebPortrait(Texture tex)
    {
        // Stores the new texture under the user's current portrait name, replacing any old entry,
        // so later loads of that name show the new picture.
        if (WebPortraitsCache.ContainsKey(mGameData.Portrait))
        {
            WebPortraitsCache[mGameData.Portrait] = tex;
        }
        else
        {
            WebPortraitsCache.Add(mGameData.Portrait, tex);
        }
    }

    //打开相册
    public void ChooseFile()
    {
        if (mMainActivity != null)
        {
            // Passes the size limits, a file URI for the temp path and the quality to the
            // activity. OnChooseFileOk later reads back from that same path.
            mMainActivity.Call("SelectPhoto", GameDefine.PortraitWidth, GameDefine.PortraitHeight, "file://" + GameDefine.TempPortraitFilePath, GameDefine.PortraitQuality);
        }
    }

    //打开照相机
    public void Photo()
    {
        if (mMainActivity != null)
        {
            mMainActivity.Call("TakePhoto", GameDefine.PortraitWidth, GameDefine.PortraitHeight, "file://" + GameDefine.TempPortraitFilePath, GameDefine.PortraitQuality);
        }
    }

    //缓存照片的事件
    public void OnChooseFileOk()
    {
        StartCoroutine(LoadTempPortraitCoroutine());
    }

    //StaticValue.PortraitTempPath记录的临时照片路径记载成一张纹理 或者是拍的照片缓存为纹理
    IEnumerator LoadTempPortraitCoroutine()
    {
        // Waits half a second before reading the temp file.
        yield return new WaitForSeconds(0.5f);

        var w = new WWW("file://" + GameDefine.TempPortraitFilePath);

        yield return w;

        // On a read error, both fields are cleared and the UI is not notified.
        if (w.error != null)
        {
            Reset();
            Debuger.LogWarning("error:" + w.error);
            yield break;
        }

        try
        {
            mTexData = w.bytes;
            mTex = w.texture;
        }
        catch (Exception ex)
        {
            Reset();
            Debuger.LogWarning("error:" + ex.Message);
        }

        //通知界面刷新
        Debuger.Log("LoadTempPortraitCoroutine");
        UIModuleManager.GetRoleInfoUIManager().OnChooseFileOk();
    }

    void Reset()
    {
        mTexData = null;
        mTex = null;
    }

    //上传设置的头像
    public bool UploadPortrait()
    {
        // Returns false and sends nothing when no picture has been loaded. The upload name is the
        // user id plus ".jpg", so id 1001 gives "1001.jpg".
        if (mTexData == null)
        {
            return false;
        }

        mNetUpDown.Upload(mGameData.UserID + ".jpg", mTexData);
        return true;
    }

    //上传成功时调用
    public void OnUploadOk(string name)
    {
        // A name that differs from the current portrait goes to the server as the new role photo.
        // The current name itself finishes locally.
        if (name != mGameData.Portrait)//不是自己名字的情况,必须是服务器给的
        {
            mNetBehavior.RequestChangeRolePhoto(name);
        }
        else   //本地名字的情况
        {
            OnChangePortraitOk();
        }
    }
    //改变头像成功
    public void OnChangePortraitOk()
    {
        // Caches mTex, the picture loaded from the temp file, under the user's portrait name.
        SetSelfWebPortrait(mTex);
        UIModuleManager.GetRoleInfoUIManager().OnChangePortraitOk();
    }
    //改变头像失败
    public void OnChangePortraitFail(string err)
    {
        UIModuleManager.GetRoleInfoUIManager().OnChangePortraitFail(err);
    }

    #endregion
    
}
