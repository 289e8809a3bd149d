/*
 * Loads product categories from Odoo and serves them through the shared cache service. Each public
 * loader pairs a cache key with a private method that fetches raw category records through the
 * base class and wraps each record as an MTProductCategory. The synchronous and asynchronous paths
 * mirror each other.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Product;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prireto.Integration.Odoo.Services;

/// <summary>
/// Relies on the base class for the cache service and the generic item loaders.
/// </summary>
public class OdooProductCategoryServices : OdooServicesBase, IOdooProductCategoryServices
{
    private readonly ILogger<OdooProductCategoryServices> _logger;

    public OdooProductCategoryServices(IOdooConfigurationProvider configurationProvider,
        ICacheService cacheService,
        ILoggerFactory loggerFactory)
        : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<OdooProductCategoryServices>();
    }

    /// <summary>
    /// Retrieve all <see cref="MTProductCategory"/>s
    /// </summary>
    /// <returns><see cref="List{MTProductCategory}"/></returns>
    public IList<MTProductCategory> LoadCategories()
    {
        // Uses the same key as the async loader, so both paths read and fill one cached category
        // list.
        string cacheKey = "Odoo.MTProductCategories";
        return _cacheService.GetOrLoadList<MTProductCategory>(cacheKey, DoLoadProductCategoriesFromOdoo());
    }

    /// <summary>
    /// Retrieve all <see cref="MTProductCategory"/>s
    /// </summary>
    /// <returns><see cref="List{MTProductCategory}"/></returns>
    public async Task<IList<MTProductCategory>> LoadCategoriesAsync()
    {
        string cacheKey = "Odoo.MTProductCategories";
        return await _cacheService.GetOrLoadListAsync<MTProductCategory>(cacheKey, DoLoadProductCategoriesFromOdooAsync());
    }

    private IList<MTProductCategory> DoLoadProductCategoriesFromOdoo()
    {
        var categoryItems = LoadItems<ProductCategoryOdooModel>();
        // Maps records one to one in source order, so no records yield an empty list rather than
        // null.
        var categories = categoryItems.Select(item => new MTProductCategory(item)).ToList();
        return categories;
    }

    private async Task<IList<MTProductCategory>> DoLoadProductCategoriesFromOdooAsync()
    {
        // Awaits the base-class fetch, then maps the records exactly as the synchronous loader
        // does.
        var categoryItems = await LoadItemsAsync<ProductCategoryOdooModel>();
        var categories = categoryItems.Select(item => new MTProductCategory(item)).ToList();
        return categories;
    }
}
