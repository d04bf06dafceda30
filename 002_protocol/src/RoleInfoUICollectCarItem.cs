/*
 * Groups several RoleInfoUICarItem entries into one collected-cars row.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleInfoUICollectCarItem : BaseUIItem
{
    public List<RoleInfoUICarItem> CollectCarInfo;
}
