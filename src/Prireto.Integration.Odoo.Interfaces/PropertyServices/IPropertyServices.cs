/*
 * Declares loads of property keys and a void update that applies property keys to a list of
 * properties, each with a Task-based form.
 */
using Prireto.Integration.Odoo.Domain.Properties;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IPropertyServices
{
    IList<MTPropertyKey> LoadPropertyKeys();
    Task<IList<MTPropertyKey>> LoadPropertyKeysAsync();
    void UpdatePropertiesWithPropertyKeys(IList<MTProperty> properties);
    Task UpdatePropertiesWithPropertyKeysAsync(IList<MTProperty> properties);
}
