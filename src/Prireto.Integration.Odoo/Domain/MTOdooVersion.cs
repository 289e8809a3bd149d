/*
 * Holds the server version, series and protocol number reported by an Odoo server, and prints the
 * three as name-value pairs.
 */
namespace Prireto.Integration.Odoo.Domain;
public class MTOdooVersion
{
    // "18.0+g"
    public string? ServerVersion { get; set; }
    // "18.0"
    public string? ServerSerie { get; set; }
    // 1
    public int ProtocolVersion { get; set; }

    public override string ToString()
    {
        return $"{nameof(ServerVersion)}: {ServerVersion}, {nameof(ServerSerie)}: {ServerSerie}, {nameof(ProtocolVersion)}: {ProtocolVersion}";
    }
}
