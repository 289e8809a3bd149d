// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
namespace PortaCapena.OdooJsonRpcClient.Attributes;

/// <summary>Names the Odoo model (e.g. "stock.location") a model class maps.</summary>
[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public sealed class OdooTableNameAttribute : Attribute
{
    public OdooTableNameAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
