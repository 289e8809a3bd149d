/*
 * Reads timesheet entries from Odoo, stored there as account analytic lines. It can return all
 * entries, or only those matching one equality filter on project id or on analytic account id. The
 * filter is built with the JSON-RPC client's filter builder and passed to the base LoadItems.
 * Results are returned as loaded, with no caching.
 */
using PortaCapena.OdooJsonRpcClient.Models;

using Prireto.Integration.Odoo.Models.TimeTransaction;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Common.Abstractions.Caching;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;

namespace Prireto.Integration.Odoo.Services
{
	public class TimeTransactionServices : OdooServicesBase, ITimeTransactionServices
	{
		public TimeTransactionServices(
			IOdooConfigurationProvider configurationProvider,
			ICacheService cacheService,
			ILoggerFactory loggerFactory)
			: base(configurationProvider, cacheService, loggerFactory)
		{
		}

		/// <summary>
		/// Loads all Timesheet Entries.
		/// </summary>
		public IList<AccountAnalyticLineOdooModel> Load()
		{
			// With no filter, every analytic line the connection can read is returned.
			var timeTransactions = LoadItems<AccountAnalyticLineOdooModel>();
			return timeTransactions;
		}

		/// <summary>
		/// Loads the Timesheet Entries for a specific project.
		/// </summary>
		public IList<AccountAnalyticLineOdooModel> LoadForProject(long odooProjectId)
		{
			// Keeps only lines whose ProjectId equals the argument. For example, 42 returns just
			// the entries booked against project 42.
			var filter = PortaCapena.OdooJsonRpcClient.Request.OdooFilter<AccountAnalyticLineOdooModel>.Create()
				.EqualTo(x => x.ProjectId, odooProjectId)
				;
			var timeTransactions = LoadItems(filter);
			
			return timeTransactions;
		}

		/// <summary>
		/// Loads the Timesheet Entries for a specific analytic account.
		/// </summary>
		public IList<AccountAnalyticLineOdooModel> LoadForAnalyticAccount(long accountId)
		{
			// Matches on AccountId alone, so lines for that analytic account are returned whatever
			// project they belong to.
			var filter = PortaCapena.OdooJsonRpcClient.Request.OdooFilter<AccountAnalyticLineOdooModel>.Create()
				.EqualTo(x => x.AccountId, accountId)
				;
			var timeTransactions = LoadItems(filter);
			
			return timeTransactions;
		}
	}
}
