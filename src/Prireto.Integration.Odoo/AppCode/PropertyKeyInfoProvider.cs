/*
 * Wraps a property-services instance and passes key loading straight through: GetKeys returns
 * whatever LoadPropertyKeys yields, with no caching or filtering of its own.
 */
using System.Collections.Generic;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Interfaces;

namespace Prireto.Integration.Odoo.AppCode;

internal class PropertyKeyInfoProvider
{
    private readonly IPropertyServices _propertyServices;

    public PropertyKeyInfoProvider(IPropertyServices propertyServices)
    {
        _propertyServices = propertyServices;
    }

    public IList<MTPropertyKey> GetKeys()
    {
        return _propertyServices.LoadPropertyKeys();
    }
}
