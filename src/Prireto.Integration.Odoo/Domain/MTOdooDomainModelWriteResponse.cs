/*
 * Result of writing a generated domain model to a file: Success starts true, and Message and
 * FileName start empty.
 */
using Prireto.Common.Core.Extensions;

using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Domain;

public class MTOdooDomainModelWriteResponse
{
    public bool Success { get; set; } = true;
    public string Message { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
}
