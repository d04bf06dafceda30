/*
 * Sets the UISprite on this object to a sprite named after mSpriteType, adding a suffix when the
 * game language is China. The component registers itself in the sprite list held by the scene
 * logic handler and removes itself from that list on destruction.
 */
using UnityEngine;
using GameConst;
using DataKey;
using DataStyle;

public class UISpriteAutoChange : MonoBehaviour 
{
    public enum SpriteType
    {
        None = 0,
        start_icon = 1,
        play_icon = 2,
        next_icon = 3,
        home_icon = 4,
        race_icon=5,
        kart_icon=6,
    }
    public SpriteType mSpriteType;
    private UISprite mUISprite;
    private string spriteName;
	// Use this for initialization
	void Start () 
    {
        if (mUISprite == null)
        {
            mUISprite = gameObject.GetComponent<UISprite>();
        }
        if (mUISprite != null)
        {
            UpdateSprite();
        }
        // The Contains check keeps the list free of duplicates.
        if (!ModuleManager.GetSceneMainLogicHandler().GetSpriteAutoList().Contains(this))
        {
            ModuleManager.GetSceneMainLogicHandler().GetSpriteAutoList().Add(this);
        }
	}
    public void UpdateSprite()
    {
        // For example, play_icon becomes "play_icon", or "play_icon_ch" for Chinese.
        spriteName = mSpriteType.ToString();
        if (GameData.LanguageType == ELanguage.China)
        {
            spriteName += "_ch";
        }
        mUISprite.spriteName = spriteName;
        mUISprite.MakePixelPerfect();
    }
    #region 销毁
    void OnDestroy()
    {
        // When the handler is already null, the list entry is left alone.
        if (ModuleManager.GetSceneMainLogicHandler() != null)
        {
            if (ModuleManager.GetSceneMainLogicHandler().GetSpriteAutoList().Contains(this))
            {
                ModuleManager.GetSceneMainLogicHandler().GetSpriteAutoList().Remove(this);
            }
        }
    }
    #endregion
}
