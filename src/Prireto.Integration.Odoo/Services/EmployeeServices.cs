/*
 * Exposes Odoo employee records through the shared service base, passing the constructor arguments
 * straight to it. Loading is delegated to the inherited LoadItems.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Employee;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Services;

public class EmployeeServices : OdooServicesBase, IEmployeeServices
{
    public EmployeeServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory ) : base(configurationProvider, cacheService, loggerFactory)
    {            
    }
    /// <summary>
    /// Returns the list from the inherited LoadItems for the employee model, called with no filter
    /// argument.
    /// </summary>
    public IList<HrEmployeeOdooModel> Load() 
    {
        return LoadItems<HrEmployeeOdooModel>();
    }
}
