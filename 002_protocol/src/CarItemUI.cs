/*
 * Holds references for one car slot and has no logic. These are the collect, gold, lock,
 * not-collected and timer objects, plus the gold and time labels.
 */
using UnityEngine;

public class CarItemUI : MonoBehaviour
{

    #region Variable
    public Transform SelfTF;
    public GameObject CollectGO;
    public GameObject GoldGO;
    public UILabel GoldLabel;
    public GameObject LockGO;
    public GameObject NoCollect;
    public GameObject TimeGO;
    public UILabel TimeLabel;//Shop中收集分钟倒计时
    #endregion

}
