/*
 * Shop holds a type and English and German names; at Start, the parent object is deactivated when
 * the shop is real-purchase and GameData.isNetwork is false.
 */
using UnityEngine;

public class Script_Shop : MonoBehaviour {

	
	public Shop shop;
	void Start () {
	if(shop.shopType == shopType.realPurchasing && !GameData.isNetwork) {
			transform.parent.gameObject.SetActive(false);
		}
	}
}


[System.Serializable]
public class Shop
{		
	public shopType shopType;
	public string name = string.Empty;
	public string nameDE = string.Empty;
}
