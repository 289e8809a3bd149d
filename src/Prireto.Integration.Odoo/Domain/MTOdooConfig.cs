/*
 * Carries the Odoo connection settings, prints them with the password run through Scramble, and
 * converts them into the client library's OdooConfig.
 */
using Prireto.Common.Core.Extensions;

using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain;

public class MTOdooConfig
{
    public string ApiUrl { get; set; } = string.Empty;
    public string DatabaseName { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;

    public override string ToString()
    {
        // Only the password goes through Scramble; the other three values are printed as they are.
        return $"{nameof(ApiUrl)}: {ApiUrl}, {nameof(DatabaseName)}: {DatabaseName}, {nameof(UserName)}: {UserName}, {nameof(Password)}: {Password.Scramble()}";
    }

    public OdooConfig ToOdooConfig()
    {
        return new OdooConfig(ApiUrl, DatabaseName, UserName, Password, default(TimeSpan));
    }
}
