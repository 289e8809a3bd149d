/*
 * Maps mrp.bom records, the bill of materials header that mrp.bom.line points at through bom_id.
 * Properties with non-nullable value types, such as ProductTmplId, ProductUomId, Consumption and
 * Type, always carry a value, while the nullable ones can stay unset.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("mrp.bom")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class MrpBomOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("code")]
        public string? Code { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// This enum is non-nullable and its members start at 1, so a new instance holds 0, which
        /// matches no member of FlexibleConsumptionMrpBomOdooEnum and has no string to serialize
        /// as.
        /// </summary>
        [JsonProperty("consumption")]
        public FlexibleConsumptionMrpBomOdooEnum Consumption { get; set; }

        [JsonProperty("eco_count")]
        public int? EcoCount { get; set; }

        [JsonProperty("previous_bom_id")]
        public long? PreviousBomId { get; set; }

        [JsonProperty("product_id")]
        public long? ProductId { get; set; }

        /// <summary>
        /// The quantity is a double, so fractional amounts such as 2.5 fit, subject to binary
        /// floating-point rounding.
        /// </summary>
        [JsonProperty("product_qty")]
        public double ProductQty { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long ProductTmplId { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        [JsonProperty("product_uom_id")]
        public long ProductUomId { get; set; }

        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        [JsonProperty("status_details")]
        public StatusDetailsMrpBomOdooEnum? StatusDetails { get; set; }

        /// <summary>
        /// Type has the same zero default as Consumption: 0 is none of normal, phantom or
        /// subcontract.
        /// </summary>
        [JsonProperty("type")]
        public BomTypeMrpBomOdooEnum Type { get; set; }

        [JsonProperty("version")]
        public int? Version { get; set; }

        /// <summary>
        /// A custom x_ field, held as an id.
        /// </summary>
        [JsonProperty("x_plm_stage")]
        public long? XPlmStage { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }
    }
}
