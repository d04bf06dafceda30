/*
 * Shows the producers panel, which is hidden at start. Opening and closing each make it visible
 * and play ProducersTween, and closing hands HideUI to the close coroutine.
 */
using UnityEngine;

public class ProducersUIManager : BaseUIManager {
    public UILabel ProducersText;
    public UIPlayTween ProducersTween;

    protected override void OnAwakeInit()
    {

    }

    protected override void OnStartInit()
    {
        base.OnStartInit();
        HideUI();
    }

    protected override void OnOpen()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowOpen(null, ProducersTween, null));
    }

    protected override void OnClose()
    {
        ShowUI();
        StartCoroutine(UIHelper.OnWindowClose(null, ProducersTween, HideUI));
    }
}
