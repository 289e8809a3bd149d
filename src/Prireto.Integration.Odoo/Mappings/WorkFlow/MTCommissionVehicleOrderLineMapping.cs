/*
 * Maps RepairLineOdooModel onto a target class named MTCommissionVehicleOrderLine in the WorkFlow
 * domain namespace. MTRepairLineMapping reads the same source type into MTRepairLine, but this
 * mapping lists ProductUom, ProductUomCategoryId, ProductUomQty and Tracking where that one lists
 * ProductQty. The resulting class is the element type of the OrderLines property declared in
 * MTCommissionVehicleOrderMapping.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.WorkFlow;

namespace Prireto.Integration.Odoo.Mappings.WorkFlow
{
     public class MTCommissionVehicleOrderLineMapping : ModelToDomainClassMapping
     {
          public MTCommissionVehicleOrderLineMapping()
          {
               OdooModelClass = typeof(RepairLineOdooModel);
               TargetClassName = "MTCommissionVehicleOrderLine";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.WorkFlow";

               AddColumn("Id", "");
               AddColumn("Name", "");
               AddColumn("DisplayName", "");
               AddColumn("CompanyId", "");
               AddColumn("LocationDestId", "");
               AddColumn("LocationId", "");
               AddColumn("LotId", "");
               AddColumn("MoveId", "");
               AddColumn("ProductId", "");
               AddColumn("ProductUom", "");
               AddColumn("ProductUomCategoryId", "");
               AddColumn("ProductUomQty", "");
               AddColumn("RepairId", "");
               AddColumn("State", "");
               AddColumn("Tracking", "");
               AddColumn("Type", "");
               AddColumn("CreateDate", "");
               AddColumn("WriteDate", "");
               AddColumn("LastUpdate", "");

               // Ten columns form the string form: Id, Name, DisplayName and CompanyId, plus each
               // link id (ProductId, LotId, both location ids, MoveId and RepairId).
               AddToStringColumn("Id");
               AddToStringColumn("Name");
               AddToStringColumn("DisplayName");
               AddToStringColumn("CompanyId");
               AddToStringColumn("ProductId");
               AddToStringColumn("LotId");
               AddToStringColumn("LocationDestId");
               AddToStringColumn("LocationId");
               AddToStringColumn("MoveId");
               AddToStringColumn("RepairId");
          }
     }
}
