/*
 * Maps StockLocationOdooModel from the Stock models onto a target class named
 * MTVehicleConfigurationItemDetail in the Vehicle domain namespace. Unlike the BOM and repair
 * mappings, it registers no columns through AddToStringColumn.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Mappings.Vehicle
{
     public class MTVehicleConfigurationItemDetailMapping : ModelToDomainClassMapping
     {
          public MTVehicleConfigurationItemDetailMapping()
          {
               OdooModelClass = typeof(StockLocationOdooModel);
               TargetClassName = "MTVehicleConfigurationItemDetail";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.Vehicle";

               AddColumn("Id", "");
               AddColumn("Name", "");
               AddColumn("DisplayName", "");
               AddColumn("CompanyId", "");
               AddColumn("Note", "");
               AddColumn("ProductId", "");
               AddColumn("ProductQty", "");
               AddColumn("ProductTmplId", "");
               AddColumn("Ref", "");
               AddColumn("RepairOrderCount", "");
               AddColumn("WriteUid", "");
               // ActivityIds and RepairOrderIds are listed as ordinary columns alongside the
               // scalar ones, with the same empty second argument.
               AddColumn("ActivityIds", "");
               AddColumn("RepairOrderIds", "");
               AddColumn("CreateDate", "");
               AddColumn("WriteDate", "");
               AddColumn("LastUpdate", "");
          }
     }
}
