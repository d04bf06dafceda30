/*
 * Adds nothing to BaseUIManager; the class body is empty.
 */
using UnityEngine;

public class AccountUserUIManager : BaseUIManager
{
    
}
