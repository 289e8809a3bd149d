// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
namespace PortaCapena.OdooJsonRpcClient.Consts;

/// <summary>Comparison operators for query conditions. Only "=" is used by this project.</summary>
public enum OdooOperator
{
    /// <summary>
    /// This stub has only EqualsTo, unlike the package, whose enum also defines other operators
    /// such as NotEqualsTo, Like and In.
    /// </summary>
    EqualsTo
}
