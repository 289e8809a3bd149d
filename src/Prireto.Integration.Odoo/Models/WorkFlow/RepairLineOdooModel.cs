/*
 * Binds a record of Odoo's repair.line model to typed properties: OdooTableName names the model,
 * each JsonProperty names the Odoo field, and OdooModelConverter converts the record as a whole.
 * Ids of related records are longs, nullable where the link may be empty, while state, tracking
 * and type use their own enum types. Odoo maintains the last four fields itself.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.WorkFlow
{
    [OdooTableName("repair.line")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class RepairLineOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// Not nullable: if it is left unset, LocationDestId stays 0, which is no Odoo record id,
        /// since Odoo ids start at 1.
        /// </summary>
        [JsonProperty("location_dest_id")]
        public long LocationDestId { get; set; }

        [JsonProperty("location_id")]
        public long LocationId { get; set; }

        [JsonProperty("lot_id")]
        public long? LotId { get; set; }

        [JsonProperty("move_id")]
        public long? MoveId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_uom")]
        public long ProductUom { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        /// <summary>
        /// The quantity is counted in the unit that ProductUom points to, as a double, so fractions
        /// such as 2.5 are kept.
        /// </summary>
        [JsonProperty("product_uom_qty")]
        public double ProductUomQty { get; set; }

        [JsonProperty("repair_id")]
        public long RepairId { get; set; }

        [JsonProperty("state")]
        public StatusRepairLineOdooEnum State { get; set; }

        [JsonProperty("tracking")]
        public ProductTrackingRepairLineOdooEnum? Tracking { get; set; }

        [JsonProperty("type")]
        public TypeRepairLineOdooEnum Type { get; set; }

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
