/*
 * Configures the mapping from StockQuantOdooModel to MTVehicleEquipment in the vehicle domain
 * namespace. Twenty-six columns are mapped, one of them under a new name. Three string properties
 * with no source column are added, and eight of these members are chosen for ToString.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Stock;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Mappings.Vehicle
{
    /// <summary>
    /// Class based mapping for MTVehicleEquipment
    /// Source: StockQuantOdooModel
    /// </summary>
    public class MTVehicleEquipmentMapping : ModelToDomainClassMapping
    {
        public MTVehicleEquipmentMapping()
        {
            OdooModelClass = typeof(StockQuantOdooModel);

            TargetClassName = "MTVehicleEquipment";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Vehicle";

            AddColumn("AvailableQuantity");
            AddColumn("CompanyId");
            AddColumn("CreateDate");
            AddColumn("CreateUid");
            AddColumn("DisplayName");
            AddColumn("Id");
            AddColumn("InDate");
            AddColumn("IsOutdated");
            AddColumn("IsSubcontract");
            AddColumn("LastUpdate");
            AddColumn("LocationId");
            AddColumn("LotId");
            AddColumn("MfrPartId");
            AddColumn("OnHand");
            AddColumn("OwnerId");
            AddColumn("PackageId");
            AddColumn("ProductCategId");
            AddColumn("ProductId");
            AddColumn("ProductTmplId");
            AddColumn("ProductUomId");
            AddColumn("Quantity");
            AddColumn("UserId");
            AddColumn("Value");
            AddColumn("WriteDate");
            AddColumn("WriteUid");
            // LotName becomes SerialNo on the target, so ToString lookups must use SerialNo;
            // AddToStringColumn does not find the name LotName.
            AddColumn("LotName", "SerialNo");

            // These three use the defaults: a string type with an empty initializer.
            AddAdditionalProperty("ProductNo");
            AddAdditionalProperty("ProductName");
            AddAdditionalProperty("ProductCategory");

            // The ToString list mixes mapped columns with the additional properties. Those
            // properties are found only after the column search fails, so they must be added above
            // these calls.
            AddToStringColumn("Id");
            AddToStringColumn("LocationId");
            AddToStringColumn("LotId");
            AddToStringColumn("ProductId");
            AddToStringColumn("ProductNo");
            AddToStringColumn("ProductName");
            AddToStringColumn("SerialNo");
            AddToStringColumn("ProductCategory");
        }
    }
}
