// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
namespace PortaCapena.OdooJsonRpcClient.Constants;

/// <summary>Formats Odoo uses on the wire for date and datetime fields.</summary>
public static class OdooConstants
{
    public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    public const string DateFormat = "yyyy-MM-dd";
}
