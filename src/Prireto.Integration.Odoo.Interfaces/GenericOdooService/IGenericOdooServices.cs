/*
 * Declares type-generic create, update, delete and load operations over Odoo model types, each in
 * a synchronous and a Task-based form. T must implement IOdooModel and have a parameterless
 * constructor. Creates and updates take an OdooDictionaryModel<T> of field values, while deletes
 * and updates address a record by its long id.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IGenericOdooServices
{
    long CreateItem<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new();
    Task<long> CreateItemAsync<T>(OdooDictionaryModel<T> model) where T : IOdooModel, new();
    bool UpdateItem<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new();
    Task<bool> UpdateItemAsync<T>(long id, OdooDictionaryModel<T> model) where T : IOdooModel, new();
    bool DeleteItem<T>(long id) where T : IOdooModel, new();
    Task<bool> DeleteItemAsync<T>(long id) where T : IOdooModel, new();
    /// <summary>
    /// The filter defaults to null, so a call without an argument passes no filter.
    /// </summary>
    T LoadItem<T>(OdooFilter? filter = null) where T : IOdooModel, new();
    Task<T> LoadItemAsync<T>(OdooFilter? filter = null) where T : IOdooModel, new();
    IList<T> LoadItems<T>(OdooFilter? filter = null) where T : IOdooModel, new();
    Task<IList<T>> LoadItemsAsync<T>(OdooFilter? filter = null) where T : IOdooModel, new();
}
