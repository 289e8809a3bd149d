/*
 * Maps VehicleTypeOdooModel onto MTVehicleType in the vehicle domain namespace with three
 * unchanged columns, Id, Name and Description, and adds nothing to ToStringColumns.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;

namespace Prireto.Integration.Odoo.Mappings.Vehicle
{
    /// <summary>
    /// Class based mapping for MTVehicleType
    /// Source: VehicleTypeOdooModel
    /// </summary>
    public class MTVehicleTypeMapping : ModelToDomainClassMapping
    {
        public MTVehicleTypeMapping()
        {
            OdooModelClass = typeof(VehicleTypeOdooModel);

            TargetClassName = "MTVehicleType";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Vehicle";

            AddColumn("Id");
            AddColumn("Name");
            AddColumn("Description");
        }
    }
}
