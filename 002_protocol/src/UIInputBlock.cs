/*
 * Extends the input field so that, when it is submitted with an empty value, its label shows the
 * text stored earlier by SetDefontText.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 拆分出一个字符块首次显示提示
/// </summary>
public class UIInputBlock : UIInput {

    #region 初次显示defaultText提示
    /// <summary>
    /// Static and keyed by GameObject name, so all inputs with the same name share one stored text.
    /// </summary>
    static protected Dictionary<string, string> mInputDefontText = new Dictionary<string,string>();

    public void SetDefontText(string defonttext)
    {
        if (mInputDefontText.ContainsKey(name))
        {
            mInputDefontText[name] = defonttext;
        }
        else 
        {
            mInputDefontText.Add(name, defonttext);
        }
    }

    void OnSubmit()
    {
        CommitDefontText();
    }
    void CommitDefontText()
    {
        // A non-empty value leaves the label unchanged, as does a name with no stored text.
        if (value.Length == 0 && mInputDefontText.ContainsKey(name))
        {
            label.text = mInputDefontText[name];
        }
    }

    #endregion

}
