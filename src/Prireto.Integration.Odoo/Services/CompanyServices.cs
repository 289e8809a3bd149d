/*
 * Exposes the Odoo company records through the shared service base, which receives the
 * configuration provider, cache service and logger factory passed to the constructor. Loading
 * itself is done entirely by the inherited LoadItems method.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Company;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Services;

public class CompanyServices : OdooServicesBase, ICompanyServices
{
    private readonly ILogger<CompanyServices> _logger;

    public CompanyServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<CompanyServices>();
    }
    /// <summary>
    /// Returns whatever list the inherited LoadItems produces for the company model, calling it
    /// without a filter argument.
    /// </summary>
    public IList<ResCompanyOdooModel> Load()
    {
        return LoadItems<ResCompanyOdooModel>();
    }
}
