/*
 * Describes how one Odoo model type maps onto a named domain class: source-to-target column name
 * pairs, extra properties with no source column, and an ordered list of ToString members.
 * Subclasses fill these in their constructors. Every Add method throws ArgumentException on a
 * duplicate, compared ignoring case with the invariant culture. AddToStringColumn accepts only
 * names that are already registered, so columns and properties must be added before the ToString
 * entries that name them.
 */
namespace Prireto.Integration.Odoo.Mappings.Base;

/// <summary>
/// A property that exists only on the target class; ColumnType and Initializer are plain text such
/// as "long" or "new List&lt;MTMonitor&gt;()", and Initializer can only be set from inside this
/// assembly.
/// </summary>
public class DomainClassColumn
{
    public DomainClassColumn()
    { }

    public string Name { get; set; }
    public string ColumnType { get; set; }

    public string Initializer { get; internal set; }

}

/// <summary>
/// Pairs an Odoo column name with the property name it takes on the target class; the two are equal
/// unless AddColumn is given a different target.
/// </summary>
public class ModelColumnMapping
{
    public ModelColumnMapping() { }
    public string ColumnName { get; set; }
    public string TargetColumnName { get; set; }
}

public class ModelToDomainClassMapping
{
    public Type OdooModelClass { get; set; }
    public string TargetClassName { get; set; }
    public string TargetNamespace { get; set; }
    public string TargetAssemblyName { get; set; } = "Prireto.Integration.Odoo";
    public IList<ModelColumnMapping> ColumnMappings { get; } = new List<ModelColumnMapping>();
    public IList<DomainClassColumn> AdditionalProperties { get; } = new List<DomainClassColumn>();

    public IList<string> ToStringColumns { get; } = new List<string>();

    public void AddColumn(string name, string targetColumnName = "")
    {
        // An empty or null target means the column keeps its own name, so AddColumn("Id") maps Id
        // to Id.
        if (string.IsNullOrEmpty(targetColumnName)) { targetColumnName = name; }

        // Source names and target names are checked separately: AddColumn("id") after
        // AddColumn("Id") throws, and so does mapping two different source columns onto one target
        // name.
        bool exists = ColumnMappings.Any(item => string.Compare(item.ColumnName, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (exists)
        {
            throw new ArgumentException($"ColumnName collection on class [{TargetClassName}] already contains an element with key [{name}]) ");
        }

        exists = ColumnMappings.Any(item => string.Compare(item.TargetColumnName, targetColumnName, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (exists)
        {
            throw new ArgumentException($"ColumnName collection on class [{TargetClassName}] already contains an element with TargetColumnName [{targetColumnName}]) ");
        }

        ColumnMappings.Add(new ModelColumnMapping() { ColumnName = name, TargetColumnName = targetColumnName });
    }

    public void AddAdditionalProperty(string name, string columnType = "string", string initializer = "")
    {
        bool exists = AdditionalProperties.Any(item => string.Compare(item.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (exists)
        {
            throw new ArgumentException($"AdditionalProperties collection on class [{TargetClassName}] already contains an element with key [{name}]) ");
        }

        AdditionalProperties.Add(new DomainClassColumn { Name = name, ColumnType = columnType, Initializer = initializer });
    }

    public void AddToStringColumn(string name)
    {
        bool exists = ToStringColumns.Any(item => string.Compare(item, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (exists)
        {
            throw new ArgumentException($"ToStringColumns collection on class [{TargetClassName}] already contains an element with key [{name}]) ");
        }

        string columnName = string.Empty;

        // Only target names are searched, and the stored entry keeps the registered spelling:
        // after AddColumn("LotName", "SerialNo"), passing "serialno" adds "SerialNo", while
        // "LotName" does not match here.
        ModelColumnMapping map = ColumnMappings.FirstOrDefault(item => string.Compare(item.TargetColumnName, name, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (map != null) { columnName = map.TargetColumnName; }

        // Additional properties are searched only when no mapped column matched, so a mapped
        // column wins if both carry the name.
        if (string.IsNullOrEmpty(columnName))
        {
            DomainClassColumn col = AdditionalProperties.FirstOrDefault(item => string.Compare(item.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0);
            if (col != null) { columnName = col.Name; }
        }

        if (string.IsNullOrEmpty(columnName))
        {
            throw new ArgumentException($"ToStringColumns and AdditionalColumns on class [{TargetClassName}] do not contain an element with key [{name}]) ");
        }

        ToStringColumns.Add(columnName);
    }
}
