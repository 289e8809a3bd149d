/*
 * Binds a record of Odoo's repair.order model to typed properties: OdooTableName names the model,
 * each JsonProperty names the Odoo field, and OdooModelConverter converts the whole record. Links
 * to other records are held as long ids, nullable where the link may be empty. The repaired
 * product's quantity is a double in the unit ProductUom, and State uses its own nullable enum.
 * Odoo maintains the last four fields itself.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.WorkFlow
{
    [OdooTableName("repair.order")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class RepairOrderOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("address_id")]
        public long? AddressId { get; set; }

        /// <summary>
        /// CompanyId, LocationId, ProductId and ProductUom are not nullable, so an unset one reads
        /// 0, which matches no Odoo record.
        /// </summary>
        [JsonProperty("company_id")]
        public long CompanyId { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("internal_notes")]
        public string? InternalNotes { get; set; }

        [JsonProperty("location_id")]
        public long LocationId { get; set; }

        [JsonProperty("lot_id")]
        public long? LotId { get; set; }

        [JsonProperty("move_id")]
        public long? MoveId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("partner_id")]
        public long? PartnerId { get; set; }

        [JsonProperty("partner_invoice_id")]
        public long? PartnerInvoiceId { get; set; }

        [JsonProperty("pricelist_id")]
        public long? PricelistId { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_qty")]
        public double ProductQty { get; set; }

        [JsonProperty("product_uom")]
        public long ProductUom { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        [JsonProperty("schedule_date")]
        public DateTime? ScheduleDate { get; set; }

        /// <summary>
        /// Nullable, unlike State on RepairLineOdooModel, so an order can carry no state value at
        /// all.
        /// </summary>
        [JsonProperty("state")]
        public StatusRepairOrderOdooEnum? State { get; set; }

        [JsonProperty("ticket_id")]
        public long? TicketId { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }
    }
}
