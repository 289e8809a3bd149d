/*
 * Caches product details and product categories read through the product and category services.
 * The category table is filled on the first call to any public method. After that, each product id
 * is loaded once, enriched with its category's complete name, stored, and returned through Clone.
 * The async and synchronous getters share one cache and differ only in which product load they
 * call. Lookups that find no product are cached too, holding just the id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Interfaces;
using Serilog;

namespace Prireto.Integration.Odoo.AppCode;

/// <summary>
/// One instance holds both caches for its lifetime, and none of the shown code removes an entry.
/// </summary>
internal class ProductInfoProvider
{
    private readonly IOdooProductServices _odooProductServices;
    private readonly IOdooProductCategoryServices _productCategoryServices;

    /// <summary>
    /// Set only after every category has been added; nothing resets it, so the category table is
    /// loaded once per instance.
    /// </summary>
    private bool _initialized;

    /// <summary>
    /// Maps product id to ProductInfo. Callers receive the result of Clone, never the stored entry.
    /// </summary>
    private readonly IDictionary<long, ProductInfo> _productInfoItems = new Dictionary<long, ProductInfo>();
    /// <summary>
    /// Maps category id to category, filled by Initialize.
    /// </summary>
    private readonly IDictionary<long, MTProductCategory> _productCategories = new Dictionary<long, MTProductCategory>();

    public ProductInfoProvider(IOdooProductServices odooProductServices, IOdooProductCategoryServices productCategoryServices)
    {
        _odooProductServices = odooProductServices;
        _productCategoryServices = productCategoryServices;
    }

    /// <summary>
    /// Loads all categories and indexes them by Id. Dictionary.Add throws on a repeated Id, in
    /// which case _initialized stays false.
    /// </summary>
    private void Initialize()
    {
        var productCategories = _productCategoryServices.LoadCategories();
        foreach (var productCategory in productCategories)
        {
            _productCategories.Add(productCategory.Id, productCategory);
        }
        _initialized = true;
    }

    /// <summary>
    /// Serves a product from the cache when present; otherwise it awaits the async product load and
    /// caches what it builds.
    /// </summary>
    public async Task<ProductInfo> GetProductInfoAsync(long productId)
    {
        if (!_initialized)
        {
            Initialize();
        }

        if (_productInfoItems.TryGetValue(productId, out var productInfoItem))
        {
            // Returns Clone of the cached entry rather than the entry itself.
            return productInfoItem.Clone();
        }
        
        // Starts with only the id, so a product whose load returns null is cached with just
        // ProductId set.
        var result = new ProductInfo { ProductId = productId };
        var product = await _odooProductServices.LoadProductByIdAsync(productId);
        if (product != null)
        {
            result.ProductNo = product.DefaultCode;
            result.ProductName = product.Name;
            // The category fields are set only when CategId is in the loaded table. For example,
            // with categories 1 to 5 loaded, a product with CategId 7 gets its number and name but
            // keeps the default category fields.
            if (_productCategories.TryGetValue(product.CategId, out var productCategory))
            {
                result.ProductCategory = productCategory.CompleteName.OrEmpty();
                result.ProductCategId = product.CategId;
            }
        }

        // Stored before returning, so later calls for this id from either getter hit the cache
        // without another load.
        _productInfoItems.Add(productId, result);

        return result.Clone();
    }
    
    /// <summary>
    /// not async version
    /// </summary>
    public ProductInfo GetProductInfoForProductId(long productId)
    {
        // Follows the same steps as GetProductInfoAsync but uses the non-awaited LoadProductById.
        // Both getters fill and read the same _productInfoItems.
        if (!_initialized)
        {
            Initialize();
        }

        if (_productInfoItems.TryGetValue(productId, out var productInfoItem))
        {
            return productInfoItem.Clone();
        }
        
        var result = new ProductInfo { ProductId = productId };
        // Nothing is awaited here, so the caller waits until the load returns.
        var product = _odooProductServices.LoadProductById(productId);
        if (product != null)
        {
            result.ProductNo = product.DefaultCode;
            result.ProductName = product.Name;
            // Applies the same rule as the async getter: an unknown CategId leaves the category
            // fields unset.
            if (_productCategories.TryGetValue(product.CategId, out var productCategory))
            {
                result.ProductCategory = productCategory.CompleteName.OrEmpty();
                result.ProductCategId = product.CategId;
            }
        }

        _productInfoItems.Add(productId, result);
        
        return result.Clone();
    }

    /// <summary>
    /// Returns the cached category object itself, not a clone, or null when the id is not in the
    /// table.
    /// </summary>
    public MTProductCategory? GetProductCategory(long productCategoryId)
    {
        if (!_initialized)
        {
            Initialize();
        }

        if (_productCategories.TryGetValue(productCategoryId, out var productCategory))
        {
            return productCategory;
        }

        return null;
    }
}
