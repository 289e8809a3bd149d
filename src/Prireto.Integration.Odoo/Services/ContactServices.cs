/*
 * Exposes Odoo contacts and contact categories through the shared service base. Each public method
 * is a one-line delegation to the inherited LoadItems, typed by the model it should return.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Contact;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Services;

public class ContactServices : OdooServicesBase, IContactServices
{
    private readonly ILogger<ContactServices> _logger;

    public ContactServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<ContactServices>();
    }
    /// <summary>
    /// Loads partner records by calling the inherited LoadItems with no filter argument.
    /// </summary>
    public IList<ResPartnerOdooModel> Load()
    {
        return LoadItems<ResPartnerOdooModel>();
    }
    /// <summary>
    /// Loads partner category records the same way as Load, changing only the model type.
    /// </summary>
    public IList<ResPartnerCategoryOdooModel> LoadCategories()
    {
        return LoadItems<ResPartnerCategoryOdooModel>();
    }
}
