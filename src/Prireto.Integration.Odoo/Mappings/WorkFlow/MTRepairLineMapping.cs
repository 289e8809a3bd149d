/*
 * Maps RepairLineOdooModel onto a target class named MTRepairLine in the WorkFlow domain
 * namespace. It uses a smaller column set than MTCommissionVehicleOrderLineMapping, which reads
 * the same source type, and registers nine columns through AddToStringColumn.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.WorkFlow;

namespace Prireto.Integration.Odoo.Mappings.WorkFlow
{
     public class MTRepairLineMapping : ModelToDomainClassMapping
     {
          public MTRepairLineMapping()
          {
               OdooModelClass = typeof(RepairLineOdooModel);
               TargetClassName = "MTRepairLine";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.WorkFlow";

               AddColumn("Id", "");
               AddColumn("Name", "");
               AddColumn("RepairId", "");
               AddColumn("DisplayName", "");
               AddColumn("CompanyId", "");
               AddColumn("State", "");
               AddColumn("Type", "");
               AddColumn("LocationId", "");
               AddColumn("LocationDestId", "");
               AddColumn("MoveId", "");
               AddColumn("ProductId", "");
               // ProductQty appears here, whereas the commission-line mapping of the same source
               // type lists ProductUomQty together with the unit-of-measure and Tracking columns.
               AddColumn("ProductQty", "");
               AddColumn("LotId", "");
               
               AddColumn("CreateDate", "");
               AddColumn("WriteDate", "");
               AddColumn("LastUpdate", "");

               // DisplayName, State, Type, ProductQty and the timestamps are listed as columns but
               // left out of the string form.
               AddToStringColumn("Id");
               AddToStringColumn("Name");
               AddToStringColumn("CompanyId");
               AddToStringColumn("RepairId");
               AddToStringColumn("ProductId");
               AddToStringColumn("MoveId");
               AddToStringColumn("LotId");
               AddToStringColumn("LocationId");
               AddToStringColumn("LocationDestId");
          }
     }
}
