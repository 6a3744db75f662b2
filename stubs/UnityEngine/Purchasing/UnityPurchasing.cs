// Stand-in for Unity IAP (not the real store): products listed as Unity's fake store lists them ($0.01); every purchase answers unpaid (OnPurchaseFailed) unless a test set StandIn.Store.NextPurchaseSucceeds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
	public enum ProductType {
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum PurchaseProcessingResult {
		Complete,
		Pending
	}

	public enum PurchaseFailureReason {
		PurchasingUnavailable,
		ExistingPurchasePending,
		ProductUnavailable,
		SignatureInvalid,
		UserCancelled,
		PaymentDeclined,
		DuplicateTransaction,
		Unknown
	}

	public enum InitializationFailureReason {
		PurchasingUnavailable,
		NoProductsAvailable,
		AppNotKnown
	}

	public interface IPurchasingModule { }

	public interface IExtensionProvider { }

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
		void InitiatePurchase(string productId);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IStoreListener {
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public class StandardPurchasingModule : IPurchasingModule {
		static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();
		public static StandardPurchasingModule Instance() { return s_Instance; }
	}

	public class ProductDefinition {
		public ProductDefinition(string id, string storeSpecificId, ProductType type) {
			this.id = id;
			this.storeSpecificId = storeSpecificId;
			this.type = type;
		}
		public ProductDefinition(string id, ProductType type) : this(id, id, type) { }

		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductType type { get; private set; }
	}

	public class ProductMetadata {
		public ProductMetadata(string priceString, string title, string description, string currencyCode, decimal localizedPrice) {
			localizedPriceString = priceString;
			localizedTitle = title;
			localizedDescription = description;
			isoCurrencyCode = currencyCode;
			this.localizedPrice = localizedPrice;
		}

		public string localizedPriceString { get; private set; }
		public string localizedTitle { get; private set; }
		public string localizedDescription { get; private set; }
		public string isoCurrencyCode { get; private set; }
		public decimal localizedPrice { get; private set; }
	}

	public class Product {
		internal Product(ProductDefinition definition, ProductMetadata metadata) {
			this.definition = definition;
			this.metadata = metadata;
			availableToPurchase = true;
		}

		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get; private set; }
		public string transactionID { get; internal set; }
		public string receipt { get; internal set; }
		public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
	}

	public class ProductCollection {
		readonly Product[] m_Products;

		internal ProductCollection(Product[] products) { m_Products = products; }

		public Product[] all { get { return m_Products; } }
		public Product WithID(string id) { return m_Products.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs {
		internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
		public Product purchasedProduct { get; private set; }
	}

	public class ConfigurationBuilder {
		readonly HashSet<ProductDefinition> m_Products = new HashSet<ProductDefinition>();

		ConfigurationBuilder() { }

		/// <summary>
		/// This stub ignores the modules passed in, while in Unity IAP they decide which store the
		/// builder sets up.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

		public HashSet<ProductDefinition> products { get { return m_Products; } }

		public ConfigurationBuilder AddProduct(string id, ProductType type) {
			m_Products.RemoveWhere(p => p.id == id);
			m_Products.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	public static class UnityPurchasing {
		/// <summary>
		/// This stub calls the listener before Initialize returns, while Unity IAP initializes
		/// asynchronously and calls the listener later.
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
			if (builder.products.Count == 0) {
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
				return;
			}
			Product[] products = builder.products.Select(d => new Product(d, new ProductMetadata("$0.01", "Fake title for " + d.id, "Fake description", "USD", 0.01m))).ToArray();
			listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
		}

		class ExtensionProvider : IExtensionProvider { }

		class StoreController : IStoreController {
			readonly IStoreListener m_Listener;
			readonly ProductCollection m_Products;

			public StoreController(IStoreListener listener, ProductCollection products) {
				m_Listener = listener;
				m_Products = products;
			}

			public ProductCollection products { get { return m_Products; } }

			public void InitiatePurchase(string productId) {
				Product product = m_Products.WithID(productId);
				if (product == null) {
					m_Listener.OnPurchaseFailed(null, PurchaseFailureReason.ProductUnavailable);
					return;
				}
				InitiatePurchase(product);
			}

			public void InitiatePurchase(Product product) {
				if (product == null || !product.availableToPurchase || Array.IndexOf(m_Products.all, product) < 0) {
					m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.ProductUnavailable);
					return;
				}
				if (!StandIn.Store.NextPurchaseSucceeds) {
					m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
					return;
				}
				StandIn.Store.NextPurchaseSucceeds = false;
				product.transactionID = Guid.NewGuid().ToString();
				product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + product.transactionID + "\",\"Payload\":\"ThisIsFakeReceiptData\"}";
				// This stub drops the listener's answer, while in Unity IAP a Pending result keeps
				// the transaction open until ConfirmPendingPurchase is called.
				m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
			}

			/// <summary>
			/// This body is empty in the stub, while in Unity IAP this call completes a purchase
			/// that ProcessPurchase left Pending.
			/// </summary>
			public void ConfirmPendingPurchase(Product product) { }
		}
	}
}
