/*
 * Spawns needcount copies of a template UI item under a parent, placed in a straight line. Creat
 * first fills in defaults, then destroys items from a previous call, so calling it again rebuilds
 * the set instead of adding to it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIItemFactory : MonoBehaviour {

    public DataStyle.UIItemArrayType ArrayType;
    public BaseUIItem ItemTemplate;
    public Transform ItemsParent;
    public Vector3 StartPosition;
    public Vector3 Delta;
    public List<BaseUIItem> ProducedItems;
    public int needcount;

    void Init()
    {
        if (ItemsParent == null) 
            ItemsParent = transform;
        if (ProducedItems == null) 
            ProducedItems = new List<BaseUIItem>();
    }

    public void Creat()
    {
        Init();
        Clear();
        BaseUIItem mBaseUIItem;
        for (int i = 0; i < needcount; i++)
        {
            mBaseUIItem = (Instantiate(ItemTemplate.SelfGO) as GameObject).GetComponent<BaseUIItem>();
            mBaseUIItem.SelfTF.parent = ItemsParent;
            // Copy i sits at StartPosition + Delta * i, so a Delta of (0,-100,0) puts copy 2 at
            // StartPosition + (0,-200,0).
            mBaseUIItem.SelfTF.localPosition = StartPosition + Delta * i;
            ProducedItems.Add(mBaseUIItem);
        }
    }

    /// <summary>
    /// Uses ProducedItems without a null check, so Init or a serialized list must set it before
    /// Clear is called on its own.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < ProducedItems.Count; i++)
        {
            Destroy(ProducedItems[i].SelfGO);
        }
        ProducedItems.Clear();
    }
}
