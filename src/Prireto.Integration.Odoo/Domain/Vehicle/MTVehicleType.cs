using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Generic.Attributes;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Vehicle;

/// <summary>
/// Prireto Technology vehicle type model.
/// </summary>
public class MTVehicleType
{
    /// <summary>
    /// The identifier.
    /// </summary>
    [OdooField(nameof(VehicleTypeOdooModel.Id))]
    public long Id { get; set; } = default!;

    /// <summary>
    /// The name of the vehicle type.
    /// </summary>
    [OdooField(nameof(VehicleTypeOdooModel.Name))]
    public string Name { get; set; } = default!;

    /// <summary>
    /// The description for the vehicle type.
    /// </summary>
    [OdooField(nameof(VehicleTypeOdooModel.Description))]
    public string Description { get; set; } = default!;

    /// <summary>
    /// Initializes a new instance of the <see cref="MTVehicleType" /> class.
    /// </summary>
    public MTVehicleType()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MTVehicleType" /> class.
    /// </summary>
    /// <param name="odooModel">The odoo model.</param>
    public MTVehicleType(VehicleTypeOdooModel odooModel)
    {
        this.Id = odooModel.Id;
        this.Name = odooModel.Name.OrEmpty();
        this.Description = odooModel.Description.OrEmpty();
    }

    /// <summary>
    /// Converts an instance of <see cref="MTVehicleType"/> to an instance of <see cref="OdooDictionaryModel{TOdooModel}"/>
    /// </summary>
    /// <returns></returns>
    public OdooDictionaryModel<VehicleTypeOdooModel> ToOdooDictionaryModel()
    {
        // The initializer stamps WriteDate with the local clock time of this call. An Id of 0
        // marks a type that was never stored, and it is left out.
        var model =
            OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { WriteDate = DateTime.Now });

        if (Id > 0)
        {
            model.Add(x => x.Id, Id);
        }

        // Empty strings are skipped like null, so Name and Description cannot be cleared through
        // this model.
        if (!string.IsNullOrEmpty(Name))
        {
            model.Add(x => x.Name, Name);
        }

        if (!string.IsNullOrEmpty(Description))
        {
            model.Add(x => x.Description, Description);
        }

        return model;
    }

    /// <summary>
    /// Converts an instance of <see cref="MTVehicleType"/> to an instance of <see cref="VehicleTypeOdooModel"/>
    /// </summary>
    /// <returns></returns>
    public VehicleTypeOdooModel ToOdooModel()
    {
        // Copies all three fields unchanged, including a 0 Id or null strings.
        return new VehicleTypeOdooModel
        {
            Id = this.Id,
            Name = this.Name,
            Description = this.Description
        };
    }
}
