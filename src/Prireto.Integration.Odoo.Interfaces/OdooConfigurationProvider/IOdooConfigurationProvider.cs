/*
 * Exposes one parameterless call that returns the Odoo configuration object.
 */
using Prireto.Integration.Odoo.Domain;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooConfigurationProvider
{
    MTOdooConfig Get();
}
