/*
 * Publishes the inherited create, update, delete and load operations as public generic methods.
 * Each method hides the base member with the same signature and forwards to it, so any Odoo model
 * type can be handled through this one service. The asynchronous variants return the base task
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services;
public class GenericOdooServices : OdooServicesBase, IGenericOdooServices
{
    private readonly ILogger<GenericOdooServices> _logger;

    public GenericOdooServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<GenericOdooServices>();
    }

    /// <summary>
    /// Because the method is marked new, a caller holding an OdooServicesBase reference still
    /// reaches the base member rather than this one.
    /// </summary>
    public new long CreateItem<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        return base.CreateItem(model);
    }

    public new Task<long> CreateItemAsync<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        return base.CreateItemAsync(model);
    }

    public new bool UpdateItem<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        return base.UpdateItem( id, model);
    }
    public new Task<bool> UpdateItemAsync<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        return base.UpdateItemAsync( id, model );   
    }

    public new bool DeleteItem<T>(long id) where T : IOdooModel, new()
    {
        return base.DeleteItem<T>(id);
    }
    public new Task<bool>DeleteItemAsync<T>(long id) where T : IOdooModel, new()
    {
        return base.DeleteItemAsync<T>(id);
    }

    public new T LoadItem<T>(OdooFilter filter = null) where T : IOdooModel, new()
    {
        return base.LoadItem<T>(filter);
    }
    public new Task<T> LoadItemAsync<T>(OdooFilter filter = null) where T : IOdooModel, new()
    {
        return base.LoadItemAsync<T>(filter);
    }

    /// <summary>
    /// The call passes two arguments, so it cannot bind to this one-argument method. It resolves to
    /// the inherited two-parameter overload and does not recurse; that overload receives the filter
    /// and 0.
    /// </summary>
    public new IList<T> LoadItems<T>(OdooFilter filter = null) where T : IOdooModel, new()
    {
        return LoadItems<T>(filter, 0);
    }
    
    /// <summary>
    /// Resolves the same way as the synchronous version, to the inherited two-parameter overload.
    /// </summary>
    public new Task<IList<T>> LoadItemsAsync<T>(OdooFilter filter = null) where T : IOdooModel, new()
    {
        return LoadItemsAsync<T>(filter, 0);
    }
}
