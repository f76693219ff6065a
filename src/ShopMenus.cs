/*
 * Names the five shop menu pages, ShopHome through IAPs.
 */
using UnityEngine;

public enum ShopMenus {ShopHome,Costumes,Powerups,Utilities,IAPs}
