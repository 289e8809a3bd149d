/*
 * Sets up the column mapping from StockLocationOdooModel for the vehicle domain namespace,
 * registering twenty-three columns under their own names and no ToString columns.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Stock;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Mappings.Vehicle
{
    /// <summary>
    /// Class based mapping for MTVehicleConfigurationPoint
    /// Source: StockLocationOdooModel
    /// </summary>
    public class MTVehicleConfigurationPointMapping : ModelToDomainClassMapping
    {
        public MTVehicleConfigurationPointMapping()
        {
            OdooModelClass = typeof(StockLocationOdooModel);

            TargetClassName = " MTVehicleConfigurationPoint";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Vehicle";

            // The columns are added alphabetically except QuantIds, which comes last, and
            // ColumnMappings keeps that call order. No AddToStringColumn call is made, so
            // ToStringColumns stays empty.
            AddColumn("Active");
            AddColumn("Barcode");
            AddColumn("Comment");
            AddColumn("CompanyId");
            AddColumn("CompleteName");
            AddColumn("CreateDate");
            AddColumn("CreateUid");
            AddColumn("CyclicInventoryFrequency");
            AddColumn("DisplayName");
            AddColumn("Id");
            AddColumn("LastInventoryDate");
            AddColumn("LastUpdate");
            AddColumn("LocationId");
            AddColumn("Name");
            AddColumn("NextInventoryDate");
            AddColumn("ParentPath");
            AddColumn("ReturnLocation");
            AddColumn("StorageCategoryId");
            AddColumn("Usage");
            AddColumn("WarehouseId");
            AddColumn("WriteDate");
            AddColumn("WriteUid");
            AddColumn("QuantIds");
        }
    }
}
