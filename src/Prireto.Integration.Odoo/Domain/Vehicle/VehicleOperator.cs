using System.Linq.Expressions;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Generic.Attributes;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Vehicle;

/// <summary>
/// Prireto Technology vehicle operator model.
/// </summary>
public class VehicleOperator
{
    /// <summary>
    /// The id.
    /// </summary>
    [OdooField(nameof(VehicleOperator.Id))]
    public long Id { get; set; } = default!;

    /// <summary>
    /// The name.
    /// </summary>
    [OdooField(nameof(VehicleOperator.Name))]
    public string Name { get; set; } = default!;

    /// <summary>
    /// The operator key for sharing and connectivity between servers and Odoo.
    /// </summary>
    [OdooField(nameof(VehicleOperator.OperatorKey))]
    public string? OperatorKey { get; set; }

    /// <summary>
    /// The create date.
    /// </summary>
    [OdooField(nameof(VehicleOperator.CreateDate))]
    public DateTime? CreateDate { get; set; } = default!;

    /// <summary>
    /// The write date.
    /// </summary>
    [OdooField(nameof(VehicleOperator.WriteDate))]
    public DateTime? WriteDate { get; set; } = default!;

    /// <summary>
    /// The last update date.
    /// </summary>
    [OdooField(nameof(VehicleOperator.LastUpdate))]
    public DateTime? LastUpdate { get; set; }

    /// <inheritdoc />
    public override string ToString()
    {
        return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(OperatorKey)}: {OperatorKey}, {nameof(CreateDate)}: {CreateDate}, {nameof(WriteDate)}: {WriteDate}, {nameof(LastUpdate)}: {LastUpdate}";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VehicleOperator" /> class.
    /// </summary>
    public VehicleOperator()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VehicleOperator" /> class.
    /// </summary>
    public VehicleOperator(NorvazaResPartnerOdooModel odooModel)
    {
        // Id comes from the partner's ResPartnerId, not from the model's own id. A missing
        // ResPartnerId becomes 0.
        this.Id = odooModel.ResPartnerId.GetValueOrDefault();
        // The null-forgiving operator only silences the compiler. Name can still be null here if
        // the partner has no name.
        this.Name = odooModel.Name!;
        // OperatorKey is the partner's XResCompanyCode and stays null when that code is absent.
        this.OperatorKey = odooModel.XResCompanyCode;
        this.CreateDate = odooModel.CreateDate;
        this.WriteDate = odooModel.WriteDate;
        this.LastUpdate = odooModel.LastUpdate;
    }
}
