/*
 * Shows a localized text, chosen by m_TextID, on this object's UILabel. On Start it adds itself to
 * the scene handler's text list, and on destroy it removes itself, so the list holds the live
 * instances.
 */
using UnityEngine;

public class TextLogicScript : MonoBehaviour
{
    //文本
    public int m_TextID;
    private UILabel m_TextLabel;

    void Start()
    {
        if (m_TextLabel == null)
        {
            m_TextLabel = this.gameObject.GetComponent<UILabel>();
        }
        if (m_TextLabel != null)
        {
            // UpdateText uses the label directly. Here it is called only when a label was found.
            UpdateText();
        }

        // The Contains check stops the same instance from being added twice.
        if (ModuleManager.GetSceneMainLogicHandler().GetTextLogicList().Contains(this) == false)
        {
            ModuleManager.GetSceneMainLogicHandler().GetTextLogicList().Add(this);
        }
    }

    public void UpdateText()
    {
        m_TextLabel.text = Helper.ProgressNewLine(LanguageConfig.GetText(m_TextID));
    }

    void OnDestroy()
    {
        // The handler can already be gone during teardown, so it is checked before the list is
        // used.
        if (ModuleManager.GetSceneMainLogicHandler() != null
            && ModuleManager.GetSceneMainLogicHandler().GetTextLogicList().Contains(this))
        {
            ModuleManager.GetSceneMainLogicHandler().GetTextLogicList().Remove(this);
        }

    }
}
