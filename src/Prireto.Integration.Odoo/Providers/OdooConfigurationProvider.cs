/*
 * Supplies the Odoo settings as an MTOdooConfig. Get first calls the base RetrieveSettings, the
 * RetrieveSettingsConcrete override loads the value through OdooConfigurationHelper.GetProduction,
 * and GetSettingsRetrieved reports whether a value is already held. Get throws
 * CoreConfigurationException if none is loaded.
 */
using Prireto.Common.Core.Configuration;
using Prireto.Common.Core.Exceptions;
using Prireto.Integration.Odoo.AppCode;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Providers;

public class OdooConfigurationProvider : SettingsProviderBase, IOdooConfigurationProvider
{
    /// <summary>
    /// This field is static, so it is shared by every instance: a value loaded through one provider
    /// is seen by all.
    /// </summary>
    private static MTOdooConfig? _odooConfiguration;
    private readonly ILogger<OdooConfigurationProvider> _logger;

    public OdooConfigurationProvider(ILoggerFactory loggerFactory) : base(loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<OdooConfigurationProvider>();
    }

    public MTOdooConfig Get()
    {
        RetrieveSettings();
            
        if (_odooConfiguration == null)
        {
            _logger.LogError("OdooConfiguration not provided in appsettings.json");
            throw new CoreConfigurationException("OdooConfiguration not provided in appsettings.json");
        }

        return _odooConfiguration;
    }

    protected override void RetrieveSettingsConcrete()
    {
        _odooConfiguration = OdooConfigurationHelper.GetProduction();
        _logger.LogInformation("OdooConfigurationProvider. Retrieved OdooConfiguration -> [{_odooConfiguration}]", _odooConfiguration);
    }

    /// <summary>
    /// Reports the settings as retrieved as soon as the shared field is non-null, whichever
    /// instance filled it.
    /// </summary>
    protected override bool GetSettingsRetrieved()
    {
        return _odooConfiguration != null;
    }
}
