/*
 * Maps RepairOrderOdooModel onto a target class named MTCommissionVehicleOrder in the WorkFlow
 * domain namespace, the same source type that MTRepairOrderMapping reads into MTRepairOrder.
 * Besides the columns, it declares an OrderLines property whose type and initial empty list are
 * passed as C# source text. This lets each order hold the lines described by
 * MTCommissionVehicleOrderLineMapping.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.WorkFlow;

namespace Prireto.Integration.Odoo.Mappings.WorkFlow
{
     public class MTCommissionVehicleOrderMapping : ModelToDomainClassMapping
     {
          public MTCommissionVehicleOrderMapping()
          {
               OdooModelClass = typeof(RepairOrderOdooModel);
               TargetClassName = "MTCommissionVehicleOrder";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.WorkFlow";

               AddColumn("Id", "");
               AddColumn("Name", "");
               AddColumn("DisplayName", "");
               AddColumn("Description", "");
               AddColumn("CompanyId", "");
               // AddressId is the one column this mapping lists that MTRepairOrderMapping does
               // not; the other twenty-two match that mapping.
               AddColumn("AddressId", "");
               AddColumn("State", "");
               AddColumn("LocationId", "");
               AddColumn("LotId", "");
               AddColumn("MoveId", "");
               AddColumn("ProductId", "");
               AddColumn("ProductQty", "");
               AddColumn("ProductUom", "");
               AddColumn("ProductUomCategoryId", "");
               AddColumn("PricelistId", "");
               AddColumn("ScheduleDate", "");
               AddColumn("PartnerId", "");
               AddColumn("PartnerInvoiceId", "");
               AddColumn("InternalNotes", "");
               AddColumn("TicketId", "");
               AddColumn("CreateDate", "");
               AddColumn("WriteDate", "");
               AddColumn("LastUpdate", "");

               // Additional property added to the domain model
               AddAdditionalProperty("OrderLines","IList<MTCommissionVehicleOrderLine>", "new List<MTCommissionVehicleOrderLine>()");

               // Seven columns form the string form. MoveId and State are included here but are
               // absent from MTRepairOrderMapping's list.
               AddToStringColumn("Id");
               AddToStringColumn("Name");
               AddToStringColumn("DisplayName");
               AddToStringColumn("Description");
               AddToStringColumn("CompanyId");
               AddToStringColumn("MoveId");
               AddToStringColumn("State");
          }
     }
}
