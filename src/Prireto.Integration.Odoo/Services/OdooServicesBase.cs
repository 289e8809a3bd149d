/*
 * Gives derived services one shared way to read, create, update and delete records of Odoo model
 * types through the PortaCapena JSON-RPC client. Connection settings are read once from the
 * configuration provider when the object is built. Every helper then builds its own OdooConfig and
 * OdooRepository<T> from those settings for each call. Reads go through DoLoadItems or
 * DoLoadItemsAsync, which page through a query with Skip and Take until a short or empty page
 * comes back. The collected list then goes back to LoadItem, LoadItems or LoadItemsSafe to be
 * checked, returned or swallowed. Each synchronous member blocks on the library's asynchronous
 * call while its Async twin awaits the same call, and the write helpers log a failed OdooResult
 * but still return its Value instead of throwing.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core.Services;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using PortaCapena.OdooJsonRpcClient.Result;

namespace Prireto.Integration.Odoo.Services;

/// <summary>
/// Base class for services; all of its helpers are protected and generic over any T that implements
/// IOdooModel and has a parameterless constructor, so the T given decides which repository is
/// built.
/// </summary>
public class OdooServicesBase
{
    /// <summary>
    /// Page size the paging loops use when a caller passes a batch size of 0, and 0 is the default
    /// batchSize on every load helper.
    /// </summary>
    private const    int                                      _DefaultGetItemsBatchSize = 100;

    private readonly ILogger<OdooServicesBase>                _loggerBase;
    /// <summary>
    /// Settings captured in the constructor; the provider is not asked again, so every repository
    /// and client built later uses these values.
    /// </summary>
    protected readonly MTOdooConfig                           _odooConfig;
    protected readonly ICacheService                          _cacheService;
    /// <summary>
    /// Exposed so derived classes can create their own typed loggers; here it is used once, to
    /// build _loggerBase.
    /// </summary>
    protected readonly ILoggerFactory                         _loggerFactory;

    public OdooServicesBase(
                            IOdooConfigurationProvider configurationProvider,
                            ICacheService              cacheService,
                            ILoggerFactory             loggerFactory
                           )
    {
        // The provider is called here only, so the URL, database, user name and password are fixed
        // for the life of this instance.
        _odooConfig    = configurationProvider.Get();
        _cacheService  = cacheService;
        _loggerFactory = loggerFactory;

        _loggerBase    = _loggerFactory.CreateLogger<OdooServicesBase>();
    }
    
    /// <summary>
    /// Builds a new OdooConfig on each call from the stored settings, so no config object is shared
    /// between repositories or clients.
    /// </summary>
    protected OdooConfig GetOdooConfig()
    {
        OdooConfig odooConfig = new OdooConfig(_odooConfig.ApiUrl, _odooConfig.DatabaseName, _odooConfig.UserName, _odooConfig.Password);
        return odooConfig;
    }

    /// <summary>
    /// Returns a new client on every call; nothing in this class holds on to it.
    /// </summary>
    protected OdooClient GetOdooClient()
    {
        OdooConfig  odooConfig = GetOdooConfig();
        OdooClient  odooClient = new OdooClient(odooConfig);
        return odooClient;
    }




    
    #region Helper Methods

    /// <summary>
    /// Expects at most one match. It returns default(T), which is null for reference types, when
    /// nothing matches, and the single item when one does. When more than one matches it logs and
    /// throws OdooConfigurationException. Because the batch size passed is 0, every matching record
    /// is first fetched in pages of 100 before the count is checked.
    /// </summary>
    protected T LoadItem<T>(OdooFilter? filter = null) where T : IOdooModel, new()
    {
        OdooConfig             odooConfig     = GetOdooConfig();
        OdooRepository<T>      repository     = new OdooRepository<T>(odooConfig);
        IList<T>               items          = DoLoadItems<T>(repository, filter, 0);

        // Example: a filter matching three records gives a Count of 3, which falls to the discard
        // arm and throws; a filter matching none gives 0 and returns default.
        return items.Count switch
               {
                   0 => default(T),
                   1 => items.First(),
                   _ => LogAndThrowExceptionBecauseTooManyItemsFound<T>(filter)
               };

        // Local helper declared to return T only so it can stand in a switch arm; it always throws
        // and never returns a value.
        T LogAndThrowExceptionBecauseTooManyItemsFound<T>(OdooFilter? odooFilter) where T : IOdooModel, new()
        {
            string? typeName       = GetFullTypeName<T>();
            string  filterAsString = GetOdooFilterAsString(filter);

            _loggerBase.LogError("LoadItem returned multiple items for the specified filter [{odooFilter}] from collection [{odooCollection}]", filterAsString, typeName);
            throw new OdooConfigurationException($"LoadItem returned multiple items for the specified filter [{filterAsString}] from collection [{typeName}]");
        }
    }
    
    /// <summary>
    /// Async twin of LoadItem with the same rule for zero, one or many matches; each page query is
    /// awaited rather than blocked on.
    /// </summary>
    protected async Task<T> LoadItemAsync<T>(OdooFilter? filter = null) where T : IOdooModel, new()
    {
        OdooConfig             odooConfig     = GetOdooConfig();
        OdooRepository<T>      repository     = new OdooRepository<T>(odooConfig);
        IList<T>               items          = await DoLoadItemsAsync<T>(repository, filter, 0);

        return items.Count switch
               {
                   0 => default(T),
                   1 => items.First(),
                   _ => LogAndThrowExceptionBecauseTooManyItemsFound<T>(filter)
               };

        T LogAndThrowExceptionBecauseTooManyItemsFound<T>(OdooFilter? odooFilter) where T : IOdooModel, new()
        {
            string? typeName       = GetFullTypeName<T>();
            string  filterAsString = GetOdooFilterAsString(filter);

            _loggerBase.LogError("LoadItem returned multiple items for the specified filter [{odooFilter}] from collection [{odooCollection}]", filterAsString, typeName);
            throw new OdooConfigurationException($"LoadItem returned multiple items for the specified filter [{filterAsString}] from collection [{typeName}]");
        }
    }

    /// <summary>
    /// Pages the same way as LoadItems, but any exception, including the OdooLoadItemsException
    /// raised by DoLoadItems, is logged and replaced by an empty list. An empty result can
    /// therefore mean either no matches or a failed load.
    /// </summary>
    protected IList<T> LoadItemsSafe<T>(OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        OdooConfig      odooConfig    = GetOdooConfig();
        try
        {
            OdooRepository<T> repository = new OdooRepository<T>(odooConfig);
            IList<T> items = DoLoadItems<T>(repository, filter, batchSize);
            return items;
        }
        catch (Exception exception)
        {
            string typeName = typeof(T).FullName;
            _loggerBase.LogError(exception, "LoadItemsSafe -> Catchup and bury exception -> Type = [{typeName}], filter=[{odooFilter}]", typeName, filter == null ? "No filter specified" : filter.ToString());
            return new List<T>();
        }
    }
    /// <summary>
    /// Async twin of LoadItemsSafe; the try block covers the awaited load, so a failure on any page
    /// is caught here too.
    /// </summary>
    protected async Task<IList<T>> LoadItemsSafeAsync<T>(OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        OdooConfig      odooConfig    = GetOdooConfig();
        try
        {
            OdooRepository<T> repository = new OdooRepository<T>(odooConfig);
            IList<T>          items      = await DoLoadItemsAsync<T>(repository, filter, batchSize);
            return items;
        }
        catch (Exception exception)
        {
            string typeName = typeof(T).FullName;
            _loggerBase.LogError(exception, "LoadItemsSafe -> Catchup and bury exception -> Type = [{typeName}], filter=[{odooFilter}]", typeName, filter == null ? "No filter specified" : filter.ToString());
            return new List<T>();
        }
    }

    /// <summary>
    /// Failures are not caught here: a failed or throwing page reaches the caller as
    /// OdooLoadItemsException from DoLoadItems, and a batchSize of 0 means pages of 100.
    /// </summary>
    protected IList<T> LoadItems<T>(OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);

        IList<T>          items     = DoLoadItems<T>(repository, filter, batchSize);
        return items;
    }

    /// <summary>
    /// Async twin of LoadItems, with the same exception behaviour.
    /// </summary>
    protected async Task<IList<T>> LoadItemsAsync<T>(OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig     = GetOdooConfig();
        OdooRepository<T> repository     = new OdooRepository<T>(odooConfig);

        IList<T>          items          = await DoLoadItemsAsync(repository, filter, batchSize);
        return items;
    }

    // Overloads that let T be inferred from an OdooFilter<T>; the casts bind to the OdooFilter versions above.
    protected T LoadItem<T>(OdooFilter<T> filter) where T : IOdooModel, new() => LoadItem<T>((OdooFilter)filter);
    protected Task<T> LoadItemAsync<T>(OdooFilter<T> filter) where T : IOdooModel, new() => LoadItemAsync<T>((OdooFilter)filter);
    protected IList<T> LoadItems<T>(OdooFilter<T> filter, int batchSize = 0) where T : IOdooModel, new() => LoadItems<T>((OdooFilter)filter, batchSize);
    protected Task<IList<T>> LoadItemsAsync<T>(OdooFilter<T> filter, int batchSize = 0) where T : IOdooModel, new() => LoadItemsAsync<T>((OdooFilter)filter, batchSize);
    
    /// <summary>
    /// Creates one record from the dictionary model and returns the id carried in the result. A
    /// failed result is only logged, not thrown, so the caller gets whatever Value the failed
    /// OdooResult holds and must check it.
    /// </summary>
    protected long CreateItem<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);
        
        // Task.Run starts the asynchronous create on a thread-pool thread and GetResult blocks the
        // caller until it finishes, so the inner await does not need the caller's synchronization
        // context. If the call throws, GetResult rethrows the original exception rather than an
        // AggregateException.
        OdooResult<long> result = Task.Run(async () =>
                                  {
                                      OdooResult<long> result = await repository.CreateAsync(model);
                                      return result;
                                  })
                                          .ConfigureAwait(false)
                                          .GetAwaiter()
                                          .GetResult();
        
        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to create item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        
        return result.Value;
    }

    /// <summary>
    /// Async twin of CreateItem; it awaits the create call directly and follows the same rule of
    /// logging a failure and returning its Value.
    /// </summary>
    protected async Task<long> CreateItemAsync<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);

        OdooResult<long> result = await repository.CreateAsync(model);
        
        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to create item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        
        return result.Value;
    }

    /// <summary>
    /// Writes the dictionary model's values onto the record with the given id and returns the
    /// result's Value. As in CreateItem, a failed result is logged rather than thrown, and the
    /// caller blocks through Task.Run.
    /// </summary>
    protected bool UpdateItem<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);
        
        OdooResult<bool> result = Task.Run(async () =>
                                  {
                                      OdooResult<bool> result = await repository.UpdateAsync(model, id);
                                      return result;
                                  })
                                          .ConfigureAwait(false)
                                          .GetAwaiter()
                                          .GetResult();
        
        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to create item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        
        return result.Value;
    }

    /// <summary>
    /// Async twin of UpdateItem, with the same failure handling.
    /// </summary>
    protected async Task<bool> UpdateItemAsync<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);

        OdooResult<bool> result = await repository.UpdateAsync(model, id);

        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to create item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        return result.Value;
    }

    /// <summary>
    /// Deletes the record with the given id while blocking on the asynchronous delete; a failed
    /// result is logged and its Value is returned without throwing.
    /// </summary>
    protected bool DeleteItem<T>(long id) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);
        
        OdooResult<bool> result = Task.Run(async () =>
                                  {
                                      OdooResult<bool> result = await repository.DeleteAsync(id);
                                      return result;
                                  })
                                          .ConfigureAwait(false)
                                          .GetAwaiter()
                                          .GetResult();
        
        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to delete item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        
        return result.Value;
    }

    /// <summary>
    /// Async twin of DeleteItem, awaiting the delete directly.
    /// </summary>
    protected async Task<bool> DeleteItemAsync<T>(long id) where T : IOdooModel, new()
    {
        OdooConfig        odooConfig = GetOdooConfig();
        OdooRepository<T> repository = new OdooRepository<T>(odooConfig);

        OdooResult<bool> result = await repository.DeleteAsync(id);
        
        if (result.Succeed == false)
        {
            string? extraMessage = result.Error?.Data?.Message;
            _loggerBase.LogError("Failed failed to delete item from repository with reason : {errorReason} - {extraMessage}", result.Error?.Message, extraMessage);
        }
        
        return result.Value;
    }

    #endregion


    #region Actual Loading

    /// <summary>
    /// Paging loop behind the synchronous loaders. It fetches pages of actualBatchSize records,
    /// appends each to one list, and stops when DoAddQueryResultToResults reports the end. Any
    /// failure, thrown or reported by an unsuccessful OdooResult, leaves through the catch as
    /// OdooLoadItemsException, and records gathered so far are discarded.
    /// </summary>
    private IList<T> DoLoadItems<T>(OdooRepository<T> repository, OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        IList<T>      result          = new List<T>();
        // Example: a batchSize of 0 becomes 100; with 250 matching records the loop queries with
        // skip 0, 100 and 200 and receives 100, 100 and 50, and the short third page ends it.
        int           actualBatchSize = batchSize == 0 ? _DefaultGetItemsBatchSize : batchSize;

        try
        {
            bool      atEndReached    = false;
            int       pageIndex       = 0;

            while (!atEndReached)
            {
                int             skipNr      = pageIndex * actualBatchSize;

                OdooResult<T[]> queryResult;
                
                // Only this check decides whether a Where clause is added; without a filter every
                // record of the model is paged through.
                if (filter == null)
                {
                    queryResult = Task.Run(async () => 
                        {
                            OdooResult<T[]> items = await repository.Query()
                                                                    .Skip(skipNr)
                                                                    .Take(actualBatchSize)
                                                                    .ToListAsync();
                            return items;
                        })
                        .ConfigureAwait(false)
                        .GetAwaiter()
                        .GetResult();
                }    
                else
                {
                    queryResult = Task.Run(async () => 
                        {
                            OdooResult<T[]> items = await repository.Query()
                                                                    .Where(filter)
                                                                    .Skip(skipNr)
                                                                    .Take(actualBatchSize)
                                                                    .ToListAsync();
                            return items;
                        })
                        .ConfigureAwait(false)
                        .GetAwaiter()
                        .GetResult();
                }
                
                // An unsuccessful result is turned into an exception here, which the surrounding
                // catch then wraps, so callers see OdooLoadItemsException with this one as its
                // inner exception.
                if (queryResult.Succeed)
                {
                    atEndReached = DoAddQueryResultToResults<T>(queryResult, result, actualBatchSize);
                }
                else
                {
                    _loggerBase.LogError("Failed loading [OdooModel] with reason : {errorReason}", queryResult.Error.Data.Message);
                    throw new OdooConfigurationException("Odoo Server Error: [" + queryResult.Error.Data.Message + "]");
                }

                pageIndex++;
            }
        }
        catch (Exception e)
        {
            _loggerBase.LogError(e, "Failed OdooBaseServices.DoBaseLoadItems -> {exceptionMessage}", e.Message);
            string typeName = typeof(T).ToString();
            // The wrapped exception carries the model type, the filter and batchSize as passed in,
            // so a default call records 0 rather than 100.
            throw new OdooLoadItemsException("Failed loading [" + typeName + "]. " + e.Message, e, typeof(T), filter, batchSize);
        }

        return result;
    }

    /// <summary>
    /// Same loop as DoLoadItems, but each page is awaited instead of blocked on; pages are still
    /// fetched one after another.
    /// </summary>
    private async Task<IList<T>> DoLoadItemsAsync<T>(OdooRepository<T> repository, OdooFilter? filter = null, int batchSize = 0) where T : IOdooModel, new()
    {
        IList<T>      results          = new List<T>();
        int           actualBatchSize = batchSize == 0 ? _DefaultGetItemsBatchSize : batchSize;

        try
        {
            bool      atEndReached    = false;
            int       pageIndex       = 0;

            while (!atEndReached)
            {
                int             skipNr         = pageIndex * actualBatchSize;
                OdooResult<T[]> queryResult;
                
                if (filter == null)
                {
                    queryResult = await repository.Query()
                                                  .Skip(skipNr)
                                                  .Take(actualBatchSize)
                                                  .ToListAsync();
                }
                else
                {
                    queryResult = await repository.Query()
                                                  .Where(filter)
                                                  .Skip(skipNr)
                                                  .Take(actualBatchSize)
                                                  .ToListAsync();
                }
                
                if (queryResult.Succeed)
                {
                    atEndReached = DoAddQueryResultToResults<T>(queryResult, results, actualBatchSize);
                }
                else
                {
                    _loggerBase.LogError("Failed loading [OdooModel] with reason : {errorReason}", queryResult.Error.Message);
                    throw new OdooConfigurationException("Odoo Server Error: [" + queryResult.Error.Data.Message + "]");
                }

                pageIndex++;
            }
        }
        catch (Exception e)
        {
            _loggerBase.LogError(e, "Failed OdooBaseServices.DoBaseLoadItems -> {exceptionMessage}", e.Message);
            string typeName = typeof(T).ToString();
            throw new OdooLoadItemsException("Failed loading [" + typeName + "]. " + e.Message, e, typeof(T), filter, batchSize);
        }

        return results;
    }

    /// <summary>
    /// Appends one page to the running list and tells the caller whether paging is over. That is
    /// the case when the page is null or empty, or when it holds fewer records than the batch size.
    /// </summary>
    private static bool DoAddQueryResultToResults<T>(OdooResult<T[]> queryResult, IList<T> result, int batchSize) where T : IOdooModel, new()
    {
        bool atEndReached;

        if(queryResult.Value != null && queryResult.Value.Length > 0)
        {
            T[] odooModels = queryResult.Value;

            foreach (T odooModel in odooModels)
            {
                result.Add(odooModel);
            }

            // A full page cannot show whether more records exist, so another query follows. With
            // exactly 200 records and a batch size of 100, the third query returns an empty page
            // and the else branch ends the loop.
            atEndReached = queryResult.Value.Length < batchSize;
        }
        else
        {
            atEndReached = true;
        }
        return atEndReached;
    }
    
    #endregion


    #region Helper Methods
    
    /// <summary>
    /// Returns an empty string for a null filter so the log and exception text always have a value;
    /// otherwise it uses the filter's own ToString.
    /// </summary>
    private string GetOdooFilterAsString(OdooFilter? filter)
    {
        if (filter == null)
        {
            return string.Empty;
        }
        return filter.ToString();
    }
    
    /// <summary>
    /// Creates a throwaway T through the new() constraint and returns the full name of its runtime
    /// type, which is T itself.
    /// </summary>
    private string GetFullTypeName<T>() where T : IOdooModel, new()
    {
        return new T().GetType().FullName;
    }

    #endregion
}
