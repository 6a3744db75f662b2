using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections.Generic;

// In-app purchases for the "Specials" shops: the packages (WP) and the ad products (no ads), sold through Unity IAP.
// The store's answer decides: only a paid purchase credits the product.
public class ShopFunctions : MonoBehaviour, IStoreListener {

	[System.Serializable]
	public class ShopProduct {
		public string ID;
		public string priceString;
	}

	public List<ShopProduct> productList = new List<ShopProduct>();
	public bool m_PurchaseInProgress;

	private IStoreController m_StoreController;

	void Start () {
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		foreach(GameObject packageItem in GetComponent<GUI_PackageChoice_Shop>().packageList){
			builder.AddProduct(packageItem.name, ProductType.Consumable);
		}
		foreach(GameObject adProductItem in GetComponent<GUI_AdsChoice_Shop>().adProductList){
			builder.AddProduct(adProductItem.name, ProductType.NonConsumable);
		}

		UnityPurchasing.Initialize(this, builder);
	}

	public void purchaseItem (int productIndex) {
		if(m_StoreController == null || m_PurchaseInProgress || productIndex < 0 || productIndex >= productList.Count){
			ShowMessage("Purchase not possible!", "Kauf nicht möglich!");
			return;
		}

		Product product = m_StoreController.products.WithID(productList[productIndex].ID);
		if(product != null && product.availableToPurchase){
			m_PurchaseInProgress = true;
			m_StoreController.InitiatePurchase(product);
		}
		else{
			ShowMessage("Purchase not possible!", "Kauf nicht möglich!");
		}
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		m_StoreController = controller;

		productList.Clear();
		foreach(Product product in controller.products.all){
			ShopProduct shopProduct = new ShopProduct();
			shopProduct.ID = product.definition.id;
			shopProduct.priceString = product.metadata.localizedPriceString;
			productList.Add(shopProduct);
		}
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		Debug.Log("In-app purchasing not available: " + error);
	}

	// Called by the store for a paid purchase only.
	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e) {
		string id = e.purchasedProduct.definition.id;

		foreach(GameObject packageItem in GetComponent<GUI_PackageChoice_Shop>().packageList){
			if(packageItem.name == id){
				GameData.current.activePlayerData.harvestpoints += packageItem.GetComponent<Script_Package>().package.valueHarvestPointsGet;
				GetComponent<GUI_PackageChoice_Shop>().showReceipt = true;
			}
		}
		foreach(GameObject adProductItem in GetComponent<GUI_AdsChoice_Shop>().adProductList){
			if(adProductItem.name == id){
				GameData.current.noAdsScreen = true;
				GetComponent<GUI_AdsChoice_Shop>().showReceipt = true;
			}
		}

		GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(2);
		m_PurchaseInProgress = false;
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason) {
		m_PurchaseInProgress = false;

		GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
		ShowMessage("The purchase failed!", "Der Kauf ist fehlgeschlagen!");
	}

	void ShowMessage (string textEN, string textDE) {
		switch (GameData.language) 
		{
		case Language.DE:
			GameData.messageText = textDE;
			break;
		default:
			GameData.messageText = textEN;
			break;
		}
		GameData.current.isMessage = true;
	}
}
