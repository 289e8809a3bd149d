/*
 * Reads the Odoo server version and logs in, using a client obtained from the base class. The
 * synchronous methods run the client's async call on the thread pool and block for its result.
 * They log any exception and return a fallback value instead of throwing. LoginAsync has no such
 * handling.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace Prireto.Integration.Odoo.Services
{
	public class SystemServices : OdooServicesBase, ISystemServices
	{
		private readonly ILogger<SystemServices> _logger;

		public SystemServices(
			IOdooConfigurationProvider configurationProvider,
			ICacheService cacheService,
			ILoggerFactory loggerFactory)
			: base(configurationProvider, cacheService, loggerFactory)
		{
			_logger = loggerFactory.CreateLogger<SystemServices>();
		}

		public MTOdooVersion GetVersion()
		{
			var odooVersion = new MTOdooVersion();
			var versionResult = new PortaCapena.OdooJsonRpcClient.Result.OdooResult<PortaCapena.OdooJsonRpcClient.Models.OdooVersion>();

			try
			{
				var odooClient = GetOdooClient();
				// Task.Run plus GetResult blocks the caller while the awaited call runs on the
				// thread pool, outside any synchronization context of the caller.
				versionResult = Task.Run(async () => await odooClient.GetVersionAsync()).ConfigureAwait(false).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed SystemServices.GetVersion " + ex.Message);
			}

			// If the call failed, versionResult is still the empty result created above. An
			// MTOdooVersion with no fields set is then returned.
			if (versionResult?.Value != null)
			{
				odooVersion.ServerVersion = versionResult.Value.ServerVersion;
				odooVersion.ServerSerie = versionResult.Value.ServerSerie;
				odooVersion.ProtocolVersion = versionResult.Value.ProtocolVersion;
			}

			return odooVersion;
		}

		public int Login()
		{
			var odooClient = GetOdooClient();
			var loginResult = new PortaCapena.OdooJsonRpcClient.Result.OdooResult<int>();
			try
			{
				loginResult = Task.Run(async () => await odooClient.LoginAsync()).ConfigureAwait(false).GetAwaiter().GetResult();
			}
			catch (Exception ex)
			{
				Serilog.Log.Logger.Error(ex, "Failed Login " + ex.Message);
			}
			// After a failure, the freshly constructed result's Value is returned, so callers get
			// its default rather than an exception.
			return loginResult.Value;
		}

		public async Task<int> LoginAsync()
		{
			var odooClient = GetOdooClient();
			// Unlike Login, exceptions from the client reach the caller unhandled.
			var loginResult = await odooClient.LoginAsync();

			return loginResult.Value;
		}
	}
}
