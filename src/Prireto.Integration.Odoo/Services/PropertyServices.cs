/*
 * Maps property names to Odoo property-key ids and creates any key Odoo does not have yet. The key
 * list is read through the cache service under the fixed key "Odoo.PropertyKeys", with matching
 * synchronous and asynchronous paths. The update methods load that list and match each property by
 * name. On a match they copy the key's id into the property. Otherwise they create the key in
 * Odoo, read it back by its new id, and append it to the working list.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Product;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Domain.Properties;

namespace Prireto.Integration.Odoo.Services
{
	public class PropertyServices : OdooServicesBase, IPropertyServices
	{
		private readonly ILogger<PropertyServices> _logger;

		public PropertyServices(
			IOdooConfigurationProvider configurationProvider,
			ICacheService cacheService,
			ILoggerFactory loggerFactory)
			: base(configurationProvider, cacheService, loggerFactory)
		{
			_logger = loggerFactory.CreateLogger<PropertyServices>();
		}

		/// <summary>
		/// Both this method and LoadPropertyKeysAsync use the same cache key, so they read the same
		/// cached entry.
		/// </summary>
		public IList<MTPropertyKey> LoadPropertyKeys()
		{
			var objectCacheKey = "Odoo.PropertyKeys";

			return _cacheService.GetOrLoadList(objectCacheKey, DoLoadPropertyKeysFromOdoo());
		}

		public async Task<IList<MTPropertyKey>> LoadPropertyKeysAsync()
		{
			var objectCacheKey = "Odoo.PropertyKeys";

			return await _cacheService.GetOrLoadListAsync(objectCacheKey, DoLoadPropertyKeysFromOdooAsync());
		}

		public void UpdatePropertiesWithPropertyKeys(IList<MTProperty> properties)
		{
			var allExistingKeys = LoadPropertyKeys();

			// Properties are handled in list order, and each one gets its PropertyNameId set,
			// either from an existing key or from a newly created one.
			foreach (var property in properties)
			{
				// find the key with the PropertyId - if it doesn't exist, add it to Odoo
				var keyInfo = allExistingKeys.FirstOrDefault(item => string.Compare(item.Name, property.PropertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
				// The name match is case-insensitive under the invariant culture, so a property
				// named "color" picks up a key named "Color". If several keys differ only in case,
				// the first one in the list wins.
				if (keyInfo != null)
				{
					property.PropertyNameId = keyInfo.Id;
					continue;
				}

				if (keyInfo == null)
				{
					// didn't find it - add it to Odoo and to the list of possible keys
					keyInfo = CreatePropertyKey(property.PropertyName);
					// Appending the new key means later properties in the same batch with the same
					// name match it. For example, two properties named "Size" cause one create
					// call, not two.
					allExistingKeys.Add(keyInfo);
					property.PropertyNameId = keyInfo.Id;
				}
			}
		}

		public async Task UpdatePropertiesWithPropertyKeysAsync(IList<MTProperty> properties)
		{
			var propertyKeys = await LoadPropertyKeysAsync();

			foreach (var property in properties)
			{
				// find the key with the PropertyId - if it doesn't exist, add it to Odoo
				var keyInfo = propertyKeys.FirstOrDefault(item => string.Compare(item.Name, property.PropertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
				if (keyInfo != null)
				{
					property.PropertyNameId = keyInfo.Id;
				}

				if (keyInfo == null)
				{
					// didn't find it - add it to Odoo and to the list of possible keys
					keyInfo = await CreatePropertyKeyAsync(property.PropertyName);
					// Adding the new key to the working list makes later duplicate names in this
					// batch reuse it instead of creating another key in Odoo.
					propertyKeys.Add(keyInfo);
					property.PropertyNameId = keyInfo.Id;
				}
			}
		}

		private IList<MTPropertyKey> DoLoadPropertyKeysFromOdoo()
		{
			var result = LoadItems<PropertyKeyOdooModel>();

			return result.Select(item => new MTPropertyKey(item)).ToList();
		}

		private async Task<IList<MTPropertyKey>> DoLoadPropertyKeysFromOdooAsync()
		{
			var result = await LoadItemsAsync<PropertyKeyOdooModel>();

			return result.Select(item => new MTPropertyKey(item)).ToList();
		}

		private MTPropertyKey CreatePropertyKey(string propertyName)
		{
			var odooModel = OdooDictionaryModel.Create<PropertyKeyOdooModel>(() => new PropertyKeyOdooModel()
			{
				Name = propertyName,
				DisplayName = propertyName,
				Description = propertyName
			});

			// Name, DisplayName and Description are all set to the property name, and only the
			// returned id is used from the create call.
			var newKeyId = CreateItem(odooModel);
			// load the info for the newly created property
			var odooFilter = OdooFilter<PropertyKeyOdooModel>.Create().EqualTo(x => x.Id, newKeyId);
			// The key is built from the record read back from Odoo by the new id, not from the
			// local model that was sent.
			var newKeyInfo = LoadItem(odooFilter);
			return new MTPropertyKey(newKeyInfo);
		}

		private async Task<MTPropertyKey> CreatePropertyKeyAsync(string propertyName)
		{
			var odooModel = OdooDictionaryModel.Create<PropertyKeyOdooModel>(() => new PropertyKeyOdooModel()
			{
				Name = propertyName,
				DisplayName = propertyName,
				Description = propertyName
			});

			var newKeyId = await CreateItemAsync(odooModel);
			// load the info for the newly created property
			var odooFilter = OdooFilter<PropertyKeyOdooModel>.Create().EqualTo(x => x.Id, newKeyId);
			var newKeyInfo = await LoadItemAsync(odooFilter);
			return  new MTPropertyKey(newKeyInfo);
		}
	}
}
