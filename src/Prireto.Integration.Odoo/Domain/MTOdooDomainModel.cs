using Prireto.Common.Core.Extensions;

namespace Prireto.Integration.Odoo.Domain;

public class MTOdooDomainModel
{
    // Name is the physical or initial class name
    // ClassName is the updated name while the original remains in the Model
    public string Name { get; set; } = string.Empty;
    // sale.order
    // The key used in the database to identify the object
    public string ClassName { get; set; } = string.Empty;
    // SaleOrder
    // A pascal case name constructed from the Odoo model
    public string Model { get; set; } = string.Empty;
    // AnalyticAccount
    // The folder has "Odoo" removed and the initial "Account" is replaced for display
    public string Folder { get; set; } = string.Empty;
    // CS code containing the model's domain
    public string Domain { get; set; } = string.Empty;

    /// <summary>
    /// Domain holds generated code, so this text can run long.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Name)}: {Name}, {nameof(ClassName)}: {ClassName}, {nameof(Model)}: {Model}, {nameof(Folder)}: {Folder}, {nameof(Domain)}: {this.Domain}";
    }
}

/// <summary>
/// Where generated domain models are written; neither property has a default, so both are null
/// until set.
/// </summary>
public class MTOdooDomainModelWriteConfig
{
    public string RootNamespace { get; set; }
    public string RootDirectory { get; set; }
}
