/*
 * Gives access to Odoo stock locations and stock quant records through the shared base-class
 * helpers, with no caching or filtering.
 */
using System.Collections.Generic;

using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Result;

using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Common.Abstractions.Caching;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services
{
	public class StockLocationServices : OdooServicesBase, IStockLocationServices
	{
		public StockLocationServices(
			IOdooConfigurationProvider configurationProvider,
			ICacheService cacheService,
			ILoggerFactory loggerFactory)
			: base(configurationProvider, cacheService, loggerFactory)
		{
 		}

		/// <summary>
		/// Returns every stock location record with no filter applied.
		/// </summary>
		public IList<StockLocationOdooModel> Load()
		{
			return LoadItems<StockLocationOdooModel>();
		}

		/// <summary>
		/// Creates a stock.quant item based on the parameter stockItemInfo.
		/// </summary>
		public long? UpdateStock(OdooDictionaryModel<StockQuantOdooModel> stockItemInfo)
		{
			// Despite its name, this always creates a new record and returns the id from
			// CreateItem, which may be null.
			return CreateItem(stockItemInfo);
		}
	}
}
