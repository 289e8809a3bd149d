using Microsoft.Extensions.Configuration;
using Prireto.Integration.Odoo.Domain;

namespace Prireto.Integration.Odoo.AppCode;

public static class OdooConfigurationHelper
{
    private const string _SectionName = "OdooConfiguration";

    /// <summary>
    /// The section OdooConfiguration of the appsettings.json beside the program, overridden by environment variables
    /// (OdooConfiguration__ApiUrl, ...); null when the section is missing.
    /// </summary>
    public static MTOdooConfig? GetProduction()
    {
        IConfigurationRoot configuration = new ConfigurationBuilder()
                                               .SetBasePath(AppContext.BaseDirectory)
                                               .AddJsonFile("appsettings.json", optional: true)
                                               .AddEnvironmentVariables()
                                               .Build();

        MTOdooConfig? odooConfig = configuration.GetSection(_SectionName).Get<MTOdooConfig>();
        return string.IsNullOrEmpty(odooConfig?.ApiUrl) ? null : odooConfig;
    }
}
