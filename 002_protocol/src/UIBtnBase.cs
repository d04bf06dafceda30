/*
 * On Start a button caches its own transform and GameObject and marks itself as non-2D when it is
 * not on the NGUI layer. It then registers itself by ButtonName in the static UIMain.UIBtnDIC
 * table. Click and double-click both play the configured ButtonSound.
 */
using UnityEngine;
using DataStyle;

public class UIBtnBase :MonoBehaviour {

    public bool isCopyed = false;
    //自身的transform组件，缓存自身
    [HideInInspector]
    public Transform SelfTF;
    //自身的GameObject，缓存自身
    [HideInInspector]
    public GameObject SelfGO;
    [HideInInspector]
    public bool is2DButton = true; //在点击此类按钮将暂停3D动画
    public string ButtonName = string.Empty;
    public SoundType ButtonSound = SoundType.Sound_click;
	virtual public void Start () {
        SelfTF = transform;
        SelfGO = gameObject;
	    //不是NGUI
        if (SelfGO.layer != LayerMask.NameToLayer("NGUI"))
        {
            is2DButton = false;
        }

        // Copies and buttons with an empty name are not registered. A later button with the same
        // name replaces the earlier entry.
        if (!isCopyed && ButtonName.Length>0)
        {
            //把GameObject 放到字典里面
            if (UIMain.UIBtnDIC.ContainsKey(ButtonName))
            {
                UIMain.UIBtnDIC[ButtonName] = this;
            }
            else
            {
                UIMain.UIBtnDIC.Add(ButtonName, this);
            }
        }        
	}
    //改自身物体名称
    virtual public void ChangeName(string sname)
    {
        name = sname;
    }
    //点击操作
    virtual public void OnClick() {
        // Only plays the sound. Subclasses add their behaviour by overriding.
        MusicManager.instance.PlayEventSound(ButtonSound);
    }
    //双击操作
    virtual public void OnDoubleClick() {
        MusicManager.instance.PlayEventSound(ButtonSound);
    }
    //鼠标悬停操作
    virtual public void OnHover() {
    }
}
