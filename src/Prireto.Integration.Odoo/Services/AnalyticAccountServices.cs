/*
 * Exposes analytic account records through IAnalyticAccountServices, passing the configuration,
 * cache and logger dependencies straight to OdooServicesBase.
 */
using System.Collections.Generic;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.AnalyticAccount;
using  Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services;

public class AnalyticAccountServices(
    IOdooConfigurationProvider configurationProvider,
    ICacheService cacheService,
    ILoggerFactory loggerFactory)
    : OdooServicesBase(configurationProvider, cacheService, loggerFactory), IAnalyticAccountServices
{
    protected readonly ILogger<AnalyticAccountServices> _logger = loggerFactory.CreateLogger<AnalyticAccountServices>();

    public IList<AccountAnalyticAccountOdooModel> Load()
    {
        // The result comes entirely from the base class's generic LoadItems for this model type.
        return LoadItems<AccountAnalyticAccountOdooModel>();
    }
}
