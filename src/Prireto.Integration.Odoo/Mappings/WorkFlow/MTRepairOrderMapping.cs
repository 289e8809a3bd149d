/*
 * Maps RepairOrderOdooModel onto a target class named MTRepairOrder in the WorkFlow domain
 * namespace. It lists the same columns as MTCommissionVehicleOrderMapping except AddressId, and it
 * declares no additional property, so there is no OrderLines here.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.WorkFlow;

namespace Prireto.Integration.Odoo.Mappings.WorkFlow
{
     public class MTRepairOrderMapping : ModelToDomainClassMapping
     {
          public MTRepairOrderMapping()
          {
               OdooModelClass = typeof(RepairOrderOdooModel);
               TargetClassName = "MTRepairOrder";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.WorkFlow";

               AddColumn("Id", "");
               AddColumn("Name", "");
               AddColumn("DisplayName", "");
               AddColumn("Description", "");
               AddColumn("CompanyId", "");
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

               // Only the first five columns, up to CompanyId, form the string form; the state,
               // product and partner columns do not.
               AddToStringColumn("Id");
               AddToStringColumn("Name");
               AddToStringColumn("DisplayName");
               AddToStringColumn("Description");
               AddToStringColumn("CompanyId");
          }
     }
}
