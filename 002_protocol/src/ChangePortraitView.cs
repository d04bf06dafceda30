/*
 * Popup view that, on start-up, finds its Frame child, hooks CancelButton to close the view and
 * hooks ConfirmButton to its own handler.
 */
using UnityEngine;

public class ChangePortraitView : BaseUIManager
{
    protected override void OnStartInit()
    {
        Transform tran = transform;
        Transform frameTran = tran.Find("Frame");
        // Transform.Find returns null for a missing child, so each named child must exist under
        // Frame or reading gameObject throws.
        UIEventListener.Get(frameTran.Find("CancelButton").gameObject).onClick += OnCancelButtonClick;
        UIEventListener.Get(frameTran.Find("ConfirmButton").gameObject).onClick += OnConfirmButtonClick;
    }

    void OnCancelButtonClick(GameObject obj)
    {
        Close();
    }

    void OnConfirmButtonClick(GameObject obj)
    {
    }

    public void SetData(DataStyle.EGender gender)
    {
    }

}
