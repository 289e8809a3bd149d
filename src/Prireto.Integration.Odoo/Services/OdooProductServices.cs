/*
 * Reads and writes Odoo products, production lots, bills of materials and per-product or per-lot
 * property records through the base class's LoadItem, LoadItems, CreateItem, UpdateItem and
 * DeleteItem helpers, and maps the Odoo models to MT domain objects. Single-product lookups by id,
 * name or product number are cached under three string keys. UpdateProduct and RefreshProductById
 * reload from Odoo and overwrite all three keys, so the views stay in step. Adding product
 * properties resolves the product by number, then finds or creates a BOM, then lets the property
 * service fill keys before one property-bag record is created per property. Creating a
 * manufactured unit derives the next serial from the product's existing lots and reloads the
 * created lot.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Utils;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient;
using PortaCapena.OdooJsonRpcClient.Consts;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services
{
    /// <summary>
    /// Product-side Odoo service. It relies on the base class for the Odoo configuration, the
    /// shared _cacheService and the generic CRUD helpers.
    /// </summary>
    public class OdooProductServices : OdooServicesBase, IOdooProductServices
    {
        /// <summary>
        /// Called before property records are written. The loops that follow read each property's
        /// PropertyNameId as the record's KeyId.
        /// </summary>
        protected readonly IPropertyServices _propertyServices;
        /// <summary>
        /// Logger typed to this class; it is created from the injected factory rather than injected
        /// directly.
        /// </summary>
        protected readonly ILogger<OdooProductServices> _logger;

        public OdooProductServices(
            IOdooConfigurationProvider configurationProvider,
            IPropertyServices propertyServices,
            ICacheService cacheService,
            ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<OdooProductServices>();
            _propertyServices = propertyServices;
        }

        /// <summary>
        /// The whole product list is cached as one entry under a single fixed key, separate from
        /// the per-product keys.
        /// </summary>
        public IList<MTProduct> LoadProducts()
        {
            return _cacheService.GetOrLoadList<MTProduct>("products.mtproductlist", DoLoadProductsFromOdoo());
        }

        public MTProduct? LoadProductById(long id)
        {
            // This key format must match the one in UpdateProductInCache, or updates will not
            // replace the entry read here.
            string productKey = $"products.mtproductbyid.{id}";
            return _cacheService.GetOrLoad<MTProduct>(productKey, DoLoadProductByIdFromOdoo(id));
        }
        public async Task<MTProduct?> LoadProductByIdAsync(long id)
        {
            string productKey = $"products.mtproductbyid.{id}";
            // Shares the cache key with the synchronous overload, so either one can serve an entry
            // the other stored.
            return await _cacheService.GetOrLoadAsync<MTProduct?>(productKey, DoLoadProductByIdFromOdooAsync(id)!);
        }

        public MTProduct? LoadProductByName(string name)
        {
            // Plain concatenation: a null name yields the bare prefix as the key.
            string productKey = "products.mtproductbyname." + name;
            return _cacheService.GetOrLoad<MTProduct>(productKey, DoLoadProductByNameFromOdoo(name));
        }
        public async Task<MTProduct?> LoadProductByNameAsync(string name)
        {
            string productKey = "products.mtproductbyname." + name;
            return await _cacheService.GetOrLoadAsync<MTProduct?>(productKey, DoLoadProductByNameFromOdooAsync(name)!);
        }

        public MTProduct? LoadProductByProductNo(string productNo)
        {
            string productKey = "products.mtproductbyproductno." + productNo;
            return _cacheService.GetOrLoad<MTProduct>(productKey, DoLoadProductByProductNoFromOdoo(productNo));
        }
        public async Task<MTProduct?> LoadProductByProductNoAsync(string productNo)
        {
            string productKey = "products.mtproductbyproductno." + productNo;
            return await _cacheService.GetOrLoadAsync<MTProduct?>(productKey, DoLoadProductByProductNoFromOdooAsync(productNo)!);
        }

        /// <summary>
        /// Unfiltered load of every product.product record, each wrapped in an MTProduct.
        /// </summary>
        private IList<MTProduct> DoLoadProductsFromOdoo()
        {
            var items = LoadItems<ProductProductOdooModel>();
            return items.Select(item =>
            {
                return new MTProduct(item);
            }).ToList();
        }
        /// <summary>
        /// Same mapping as above, but the caller's filter is passed to Odoo.
        /// </summary>
        private IList<MTProduct> DoLoadProductsFromOdooWithFilter(OdooFilter filter)
        {
            var items = LoadItems<ProductProductOdooModel>(filter);
            return items.Select(item =>
            {
                return new MTProduct(item);
            }).ToList();
        }

        /// <summary>
        /// Exact match on the Odoo record id. A missing record gives null instead of an exception.
        /// </summary>
        private MTProduct? DoLoadProductByIdFromOdoo(long id)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Id, id);
            var odooProduct = LoadItem<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }
        private async Task<MTProduct?> DoLoadProductByIdFromOdooAsync(long id)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Id, id);
            var odooProduct = await LoadItemAsync<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }

        /// <summary>
        /// Exact equality on Name, not a partial or case-insensitive match.
        /// </summary>
        private MTProduct? DoLoadProductByNameFromOdoo(string name)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Name, name);
            var odooProduct = LoadItem<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }
        private async Task<MTProduct?> DoLoadProductByNameFromOdooAsync(string name)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Name, name);
            var odooProduct = await LoadItemAsync<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }

        /// <summary>
        /// The product number is matched against Odoo's DefaultCode field.
        /// </summary>
        private MTProduct? DoLoadProductByProductNoFromOdoo(string productNo)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.DefaultCode, productNo);
            ProductProductOdooModel? odooProduct = LoadItem<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }
        private async Task<MTProduct?> DoLoadProductByProductNoFromOdooAsync(string productNo)
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.DefaultCode, productNo);
            var odooProduct = await LoadItemAsync<ProductProductOdooModel>(filter);
            if (odooProduct == null)
                return null;

            return new MTProduct(odooProduct);
        }

        /// <summary>
        /// Returns null when the product number is unknown, when Odoo returns lot id 0, or when the
        /// new lot cannot be reloaded. Otherwise it returns the lot as read back from Odoo.
        /// </summary>
        public MTManufacturedProduct? CreateManufactureProduct(string productNo, int companyId)
        {
            // first get product... we need its id to create a manufactured product.
            var productId = GetProductIdFromProductNo(productNo);
            if (productId == null)
            {
                return null;
            }
            // now figure out the next serial number for this product...
            var filter = OdooFilter<StockProductionLotOdooModel>.Create().EqualTo(x => x.ProductId, productId);
            var lots = LoadItems<StockProductionLotOdooModel>(filter);
            // Example: for product number AB12 with a last serial of 7, nextSerialNo is 8 and the
            // lot is named AB12-8. DoLoadManufacturedProduct later finds lots by this name.
            var lastSerialNr = lots.GetLastSerialNr(productNo);
            var nextSerialNo = lastSerialNr + 1;
            // Name and Ref get the same productNo-serial value. Both timestamps come from the
            // local clock.
            MTManufacturedProduct manProduct = new MTManufacturedProduct()
            {
                Name = $"{productNo}-{nextSerialNo}",
                Ref = $"{productNo}-{nextSerialNo}",
                ProductId = productId.Value,
                CompanyId = companyId,
                ProductUomId = 1,
                CreateDate = DateTime.Now,
                WriteDate = DateTime.Now
            };
            // ok, i think we have everything we need to create an manufactured product
            var manProductDictionary = manProduct.ToOdooDictionaryModel();
            // The dictionary model is created as a stock production lot record. The returned id is
            // used for the reload below.
            var lotId = this.CreateItem<StockProductionLotOdooModel>(manProductDictionary);
            // if we succeeded in creating the product, the ID returned is not 0
            if(lotId == 0)
            {
                return null;
            }
            // now try to reload the object from Odoo so we have a full blown ERP manufactured product.
            OdooFilter<StockProductionLotOdooModel> odooFilter = OdooFilter<StockProductionLotOdooModel>
                .Create().EqualTo(x => x.Id, lotId);
            // Reloading gives the caller the fields Odoo fills in itself, not just the ones sent.
            var odooManProduct = LoadItem<StockProductionLotOdooModel>(odooFilter);
            if (odooManProduct == null)
                return null;
            var modManProduct = new MTManufacturedProduct(odooManProduct);
            return modManProduct;
        }

        /// <summary>
        /// Goes through the cached product-number lookup, so a product cached earlier is found
        /// without an Odoo query.
        /// </summary>
        private long? GetProductIdFromProductNo(string productNo)
        {
            var product = LoadProductByProductNo(productNo);
            if (product != null)
                return product.Id;
            return null;
        }

        /// <summary>
        /// Logs and returns without error when the product number is unknown.
        /// </summary>
        public async Task UploadThumbnailToProductNo(string productNo, string pictureData)
        {
            var productId = GetProductIdFromProductNo(productNo);
            if (productId == null)
            {
                _logger.LogInformation("Unable to upload thumbnail because the product specified does not exist");
                return;
            }
            // The update model sets only Image1920 in its initializer. The other product fields
            // are not part of this write.
            var updateModel = OdooDictionaryModel.Create<ProductProductOdooModel>(() => new ProductProductOdooModel()
            {
                Image1920 = pictureData
            });
            // Writes straight to Odoo. None of the cached product entries are touched here.
            await this.UpdateItemAsync(productId.Value, updateModel);
        }
        
        /// <summary>
        /// Products are selected by Image1920 being null and mapped through MTProduct. This call is
        /// not cached.
        /// </summary>
        public IList<MTProduct> LoadProductsWithoutThumbnail()
        {
            var filter = OdooFilter<ProductProductOdooModel>.Create()
                .EqualTo(x => x.Image1920, null); // as of update to Odoo 17 we use image1920 because Odoo always uses x3 the size of the thumbnail we were using.
            var orgProdList = DoLoadProductsFromOdooWithFilter(filter);
            return orgProdList;
        }
        /// <summary>
        /// Uses its own OdooRepository built from the base configuration and returns raw Odoo
        /// models, bypassing both the cache and MTProduct mapping.
        /// </summary>
        public async Task<IList<ProductProductOdooModel>> LoadProductsWithoutThumbnailBareBones()
        {
            var odooConfig = this.GetOdooConfig();
            var odooRepo = new OdooRepository<ProductProductOdooModel>(odooConfig);
            var odooResult = await odooRepo
                .Query()
                .Where(x => x.Image1920, OdooOperator.EqualsTo, null)
                .ToListAsync();
            if (!odooResult.Succeed)
            {
                // Any failed query becomes an OdooConfigurationException carrying the server's
                // error message.
                throw new OdooConfigurationException("Odoo Server Error: [" + odooResult.Error.Data.Message + "]");
            }
            return odooResult.Value;
        }

        /// <summary>
        /// Does nothing when the product number is unknown. A product without a usable BOM gets one
        /// created first, because each property record stores the BOM id and version.
        /// </summary>
        public void AddProductProperties(string productNo, IList<MTProperty> properties)
        {
            var product = LoadProductByProductNo(productNo);
            if (product == null)
                return;

            // Either returns a BOM or throws, so a failed BOM creation surfaces as an exception
            // instead of a silent return.
            var productBom = DoLoadProductBomSafe(product);
            if (productBom == null)
                return;

            _propertyServices.UpdatePropertiesWithPropertyKeys(properties);

            // Each property creates a new record. Nothing here checks for an existing record with
            // the same key, so repeating the call adds duplicates.
            foreach (var property in properties)
            {
                DoAddPropertyToProduct(product, productBom, property);
            }

        }

        /// <summary>
        /// The serial number is matched against the lot's Name. A missing lot makes the call a
        /// no-op.
        /// </summary>
        public void AddPropertiesToManufacturedProduct(string serialNo, IList<MTProperty> properties)
        {
            var manufacturedProduct = DoLoadManufacturedProduct(serialNo);
            if (manufacturedProduct == null)
                return;

            // Must run before the loop, for the same reason as in AddProductProperties.
            _propertyServices.UpdatePropertiesWithPropertyKeys(properties);

            foreach (var property in properties)
            {
                DoAddPropertyToManufacturedProduct(manufacturedProduct, property);
            }
        }

        /// <summary>
        /// Returns every product property-bag record for the product id, or an empty list if there
        /// are none.
        /// </summary>
        public IList<MTProperty> LoadProductPropertyInfo(long productId)
        {
            OdooFilter<ProductPropertyBagOdooModel> filter = OdooFilter<ProductPropertyBagOdooModel>
                .Create()
                .EqualTo(x => x.ProductId, productId);
            var odooItems = LoadItems<ProductPropertyBagOdooModel>(filter);
            var propInfo = odooItems.Select((ProductPropertyBagOdooModel item) =>
            {
                return new MTProperty(item);
            }).ToList();
            return propInfo;
        }
        /// <summary>
        /// Async twin of LoadProductPropertyInfo with the same filter and mapping.
        /// </summary>
        public async Task<IList<MTProperty>> LoadProductPropertyInfoAsync(long productId)
        {
            OdooFilter<ProductPropertyBagOdooModel> filter = OdooFilter<ProductPropertyBagOdooModel>
                .Create()
                .EqualTo(x => x.ProductId, productId);
            var odooItems = await LoadItemsAsync<ProductPropertyBagOdooModel>(filter);
            var propInfo = odooItems.Select((ProductPropertyBagOdooModel item) =>
            {
                return new MTProperty(item);
            }).ToList();
            return propInfo;
        }

        /// <summary>
        /// Same as the product version but keyed by lot id, reading the lot property-bag model.
        /// </summary>
        public IList<MTProperty> LoadLotPropertyInfo(long lotId)
        {
            OdooFilter<LotPropertyBagOdooModel> filter = OdooFilter<LotPropertyBagOdooModel>
                .Create()
                .EqualTo(x => x.LotId, lotId);
            var odooItems = LoadItems<LotPropertyBagOdooModel>(filter);
            var propInfo = odooItems.Select((LotPropertyBagOdooModel item) =>
            {
                return new MTProperty(item);
            }).ToList();
            return propInfo;
        }
        public async Task<IList<MTProperty>> LoadLotPropertyInfoAsync(long lotId)
        {
            OdooFilter<LotPropertyBagOdooModel> filter = OdooFilter<LotPropertyBagOdooModel>
                .Create()
                .EqualTo(x => x.LotId, lotId);
            var odooItems = await LoadItemsAsync<LotPropertyBagOdooModel>(filter);
            var propInfo = odooItems.Select((LotPropertyBagOdooModel item) =>
            {
                return new MTProperty(item);
            }).ToList();
            return propInfo;
        }

        /// <summary>
        /// Removes all property-bag records for the product, one delete call per record. A failure
        /// partway leaves the remaining records in place.
        /// </summary>
        public void DeleteProductProperties(long productId)
        {
            OdooFilter<ProductPropertyBagOdooModel> filter = OdooFilter<ProductPropertyBagOdooModel>
                .Create()
                .EqualTo(x => x.ProductId, productId);

            var odooItems = LoadItems<ProductPropertyBagOdooModel>(filter);

            foreach (var odooItem in odooItems)
            {
                this.DeleteItem<ProductPropertyBagOdooModel>(odooItem.Id);
            }
        }

        /// <summary>
        /// The company and product ids are copied from the loaded lot, linking the property to both
        /// the lot and its product.
        /// </summary>
        private void DoAddPropertyToManufacturedProduct(MTManufacturedProduct manufacturedProduct, MTProperty property)
        {
            var propertyFluid = OdooDictionaryModel
                                .Create<LotPropertyBagOdooModel>(() => new LotPropertyBagOdooModel()
                                {
                                    DisplayName = property.PropertyName,
                                    LotId = manufacturedProduct.Id,
                                    CompanyId = manufacturedProduct.CompanyId,
                                    ProductId = manufacturedProduct.ProductId,
                                    KeyId = property.PropertyNameId,
                                    Value = property.Value
                                });
            this.CreateItem<LotPropertyBagOdooModel>(propertyFluid);
        }

        /// <summary>
        /// Looks up a lot by Name, which holds values such as AB12-8 produced by
        /// CreateManufactureProduct.
        /// </summary>
        private MTManufacturedProduct? DoLoadManufacturedProduct(string serialNo)
        {
            OdooFilter<StockProductionLotOdooModel> filter = OdooFilter<StockProductionLotOdooModel>
               .Create().EqualTo(x => x.Name, serialNo);
            StockProductionLotOdooModel? odooProduct = this.LoadItem<StockProductionLotOdooModel>(filter);
            return odooProduct == null ? null : new MTManufacturedProduct(odooProduct);
        }

        /// <summary>
        /// Each record ties the property to the product, its template, and the BOM's id and
        /// version.
        /// </summary>
        private void DoAddPropertyToProduct(MTProduct product, MTBom productBom, MTProperty property)
        {
            var propertyFluid = OdooDictionaryModel
                                .Create<ProductPropertyBagOdooModel>(() => new ProductPropertyBagOdooModel()
                                {
                                    DisplayName = property.PropertyName,
                                    CompanyId = 18,
                                    ProductId = product.Id,
                                    BomId = productBom.Id,
                                    BomVersion = productBom.Version,
                                    KeyId = property.PropertyNameId,
                                    ProductTmplId = product.ProductTmplId,
                                    Value = property.Value
                                });


            this.CreateItem<ProductPropertyBagOdooModel>(propertyFluid);
        }

        /// <summary>
        /// Looks for a BOM on the product first. If none is found, it creates an active one whose
        /// version continues after any inactive BOMs.
        /// </summary>
        private MTBom? DoLoadProductBomSafe(MTProduct odooProduct)
        {
            _logger.LogWarning("DoLoadProductBomSafe -> BOMCOUNT -> Checking for BOM for product: " + odooProduct.DefaultCode);
            // The filter here is only on product id. The inactive lookup below filters Active ==
            // false explicitly.
            var bomFound = DoLoadActiveBomByProductId(odooProduct.Id);
            if (bomFound != null)
            {
                return new MTBom(bomFound);
            }
            // Version used when no inactive BOM carries a version.
            var initialVersion = 100;
            var inActiveBoms = DoLoadInActiveBomsByProductId(odooProduct.Id);
            if (inActiveBoms.Count > 0)
            {
                // Example: inactive versions 100, 101 and null give a maximum of 101, so the new
                // version is 102. If every version is null, Max over the empty nullable sequence
                // is null, null + 1 stays null, and ?? keeps 100.
                initialVersion = inActiveBoms.Where(x => x.Version != null).Max(x => x.Version) + 1 ?? initialVersion;
            }
            var bomCreated = DoCreateInitialBomForProduct(odooProduct, initialVersion);
            if (bomCreated == null)
            {
                // A null here means the newly created BOM could not be read back.
                throw new Exception("Failed to create a BOM ");
            }
            return new MTBom(bomCreated);
        }

        /// <summary>
        /// Creates an active BOM for a quantity of 1 of the product and returns it as reloaded from
        /// Odoo, or null if the reload finds nothing.
        /// </summary>
        private MrpBomOdooModel? DoCreateInitialBomForProduct(MTProduct odooProduct, int initialVersion)
        {
            // DefaultCode is asserted non-null here. Products created through CreateProduct always
            // have one.
            var bomCode = BomCodeBuilder.CreateCode(odooProduct.DefaultCode!, initialVersion);
            var fluid = OdooDictionaryModel
                .Create<MrpBomOdooModel>(() => new MrpBomOdooModel()
                {
                    Code = bomCode,
                    CompanyId = odooProduct.CompanyId,
                    ProductQty = 1.0d,
                    ProductId = odooProduct.Id,
                    ProductTmplId = odooProduct.ProductTmplId,
                    Active = true,
                    Version = initialVersion
                });

            // The returned id is used directly as the reload filter below without being checked.
            var id = this.CreateItem<MrpBomOdooModel>(fluid);

            var filter = OdooFilter<MrpBomOdooModel>.Create().EqualTo(x => x.Id, id);
            var loadedBom = this.LoadItem<MrpBomOdooModel>(filter);
            return loadedBom;
        }

        /// <summary>
        /// Both conditions are joined with And, so only archived BOMs of this product are returned.
        /// </summary>
        private IList<MrpBomOdooModel> DoLoadInActiveBomsByProductId(long productId)
        {
            var filter = OdooFilter<MrpBomOdooModel>.Create()
                .And()
                .EqualTo(x => x.ProductId, productId)
                .EqualTo(x => x.Active, false);
            var odooItems = LoadItems<MrpBomOdooModel>(filter);
            return odooItems;
        }

        /// <summary>
        /// Returns a single BOM or null. The caller treats null as "no BOM yet".
        /// </summary>
        private MrpBomOdooModel? DoLoadActiveBomByProductId(long productId)
        {
            var filter = OdooFilter<MrpBomOdooModel>
                .Create()
                .EqualTo(x => x.ProductId, productId);
            var odooItem = LoadItem<MrpBomOdooModel>(filter);
            return odooItem;
        }

        /// <summary>
        /// Rejects a product without a product number with OdooConfigurationException, because the
        /// by-number lookups and BOM codes depend on it.
        /// </summary>
        public MTProduct CreateProduct(MTProduct product)
        {
            if (string.IsNullOrEmpty(product.DefaultCode))
            {
                throw new OdooConfigurationException($"CreateProduct requires the defaultCode to be specified. Product = [{product}].");
            }

            var newProductFluid = product.ToOdooDictionaryModel();
            var id = CreateItem(newProductFluid);
            // The read goes through LoadProductById, so the new product is also placed in the
            // by-id cache entry.
            return LoadProductById(id)!;
        }

        /// <summary>
        /// Throws ArgumentException when the id is unknown. Otherwise it writes the product and
        /// returns the fresh Odoo copy.
        /// </summary>
        public MTProduct UpdateProduct(MTProduct updatedProduct)
        {
            // The existence check uses the cached by-id lookup.
            if (LoadProductById(updatedProduct.Id) != null)
            {
                var updatedProductFluid = updatedProduct.ToOdooDictionaryModel();
                this.UpdateItem(updatedProduct.Id, updatedProductFluid);
                // Reads directly from Odoo instead of the cached path, so the result reflects the
                // write just made.
                var newProduct = DoLoadProductByIdFromOdoo(updatedProduct.Id)!;
                // Overwrites the id, name and product-number entries with the fresh copy.
                UpdateProductInCache(newProduct);
                return newProduct;
            }
            throw new ArgumentException($"ID: {updatedProduct.Id} is not in Odoo Database.");
        }

        /// <summary>
        /// We're doing this because of how the CacheManager does the updates.
        /// If the clients asks for the product will put it in the cache with is with the service method "OdooProductServices.LoadProductById".
        /// When the client does another fetch for the product via a simple filter that is under a different cache key (OdooProductServices.LoadProductByProductNo))
        /// this means that the cache object will be stale. So we repair this.
        /// </summary>
        /// <param name="product"></param>
        private void UpdateProductInCache(MTProduct product)
        {
            // These three formats must match LoadProductById, LoadProductByName and
            // LoadProductByProductNo exactly. A null Name or DefaultCode yields the bare prefix as
            // the key.
            string productKeyById = $"products.mtproductbyid.{product.Id}";
            string productKeyByName = "products.mtproductbyname." + product.Name;
            string productKeyByProductNo = "products.mtproductbyproductno." + product.DefaultCode;
            this._cacheService.Set(productKeyById, product);
            this._cacheService.Set(productKeyByName, product);
            this._cacheService.Set(productKeyByProductNo, product);
        }

        /// <summary>
        /// A null id is ignored. Otherwise the product is reread from Odoo and all three cache
        /// entries are replaced.
        /// </summary>
        public void RefreshProductById(long? productId)
        {
            if (productId == null)
                return;

            var product = DoLoadProductByIdFromOdoo(productId.Value)!;
            UpdateProductInCache(product);
        }
    }
}
