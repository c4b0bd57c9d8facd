// Stand-in for Unity IAP's ProductCatalog (UnityEngine.Purchasing): the catalog is read from a
// JSON file, {"products":[{"id":"...","type":"Consumable"|"NonConsumable"|"Subscription"}]}, at
// CatalogPath. There are no stores here, so a product has no store ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public class StoreID
    {
        public string store { get; }
        public string id { get; }
    }

    public class ProductCatalogItem
    {
        public string id { get; }
        public ProductType type { get; }
        public ICollection<StoreID> allStoreIDs { get; }

        internal ProductCatalogItem(string id, ProductType type, ICollection<StoreID> storeIDs)
        {
            this.id = id;
            this.type = type;
            allStoreIDs = storeIDs;
        }
    }

    public class ProductCatalog
    {
        /// <summary>The catalog file; a relative path is taken from AppContext.BaseDirectory.</summary>
        public static string CatalogPath { get; set; } = "Resources/catalog.json";

        public ICollection<ProductCatalogItem> allProducts { get; } = new List<ProductCatalogItem>();

        /// <summary>Reads the catalog file; as in Unity, no file gives an empty catalog.</summary>
        public static ProductCatalog LoadDefaultCatalog()
        {
            var catalog = new ProductCatalog();
            string path = Path.Combine(AppContext.BaseDirectory, CatalogPath);
            if (!File.Exists(path))
            {
                Debug.LogWarning("Product catalog not found: " + path);
                return catalog;
            }

            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                foreach (JsonElement p in doc.RootElement.GetProperty("products").EnumerateArray())
                {
                    var type = (ProductType)Enum.Parse(typeof(ProductType), p.GetProperty("type").GetString(), true);
                    catalog.allProducts.Add(new ProductCatalogItem(p.GetProperty("id").GetString(), type, new List<StoreID>()));
                }
            }
            return catalog;
        }
    }
}
