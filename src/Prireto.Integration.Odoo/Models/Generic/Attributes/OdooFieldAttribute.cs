namespace Prireto.Integration.Odoo.Models.Generic.Attributes;

/// <summary>
/// Names the Odoo model field a domain property stands for.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class OdooFieldAttribute : Attribute
{
    /// <summary>
    /// The name of the field.
    /// </summary>
    public string FieldName { get; }

    public OdooFieldAttribute(string fieldName)
    {
        FieldName = fieldName;
    }
}
