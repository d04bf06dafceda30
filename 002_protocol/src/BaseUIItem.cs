using UnityEngine;

/// <summary>
/// 界面列表项基类. SelfGO and SelfTF read the item's own GameObject and Transform each time, so they
/// are valid right after Instantiate and on an inactive template whose Awake has not run.
/// </summary>
public class BaseUIItem : MonoBehaviour
{
    //自身的GameObject
    public GameObject SelfGO
    {
        get { return gameObject; }
    }
    //自身的transform组件
    public Transform SelfTF
    {
        get { return transform; }
    }
}
