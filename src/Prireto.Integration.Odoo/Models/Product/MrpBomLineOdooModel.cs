/*
 * Maps mrp.bom.line records, each one component line of a bill of materials. BomId names the
 * parent mrp.bom record, ProductId names the component, and ProductQty with ProductUomId gives how
 * much of it. Those four are non-nullable, so each holds 0 until set.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("mrp.bom.line")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class MrpBomLineOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("bom_id")]
        public long BomId { get; set; }

        /// <summary>
        /// This field is nullable and holds the id of another bill of materials for this component,
        /// if there is one.
        /// </summary>
        [JsonProperty("child_bom_id")]
        public long? ChildBomId { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_qty")]
        public double ProductQty { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        [JsonProperty("product_uom_id")]
        public long ProductUomId { get; set; }

        /// <summary>
        /// The sequence orders the lines within a bill; it is nullable, so null means it was not
        /// read.
        /// </summary>
        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// The x_studio_ prefix marks fields added through Odoo Studio. These three hold notes,
        /// reference designators and a version number.
        /// </summary>
        [JsonProperty("x_studio_bom_notes")]
        public string? XStudioBomNotes { get; set; }

        [JsonProperty("x_studio_reference_designators")]
        public string? XStudioReferenceDesignators { get; set; }

        [JsonProperty("x_studio_version")]
        public int? XStudioVersion { get; set; }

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
