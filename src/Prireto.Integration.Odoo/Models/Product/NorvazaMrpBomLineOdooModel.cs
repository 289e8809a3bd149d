using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using System;

namespace Prireto.Integration.Odoo.Models.Product
{
    /// <summary>
    /// Binds this class to the server model "norvaza.mrp.bom.line". The JSON-RPC client sends this
    /// name with every query and write, so it must match the server model exactly. Each
    /// JsonProperty string must likewise match a server field name. The C# property can be renamed
    /// freely, but changing the string points it at a different server field. Every field except Id
    /// is nullable, so a read that selects only some fields leaves the rest null instead of 0,
    /// false or an empty array. Fields prefixed "x_" follow Odoo's naming rule for custom fields,
    /// so they are added to the server model rather than standard. XChildBomId sits beside the
    /// standard ChildBomId, and the two are separate server fields.
    /// </summary>
    [OdooTableName("norvaza.mrp.bom.line")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaMrpBomLineOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// Excel Key: bom_line_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("bom_line_id")]
        public long? BomLineId { get; set; }

        /// <summary>
        /// Excel Key: allowed_operation_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("allowed_operation_ids")]
        public long[]? AllowedOperationIds { get; set; }

        /// <summary>
        /// Excel Key: attachments_count
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("attachments_count")]
        public int? AttachmentsCount { get; set; }

        /// <summary>
        /// Excel Key: bom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("bom_id")]
        public long? BomId { get; set; }

        /// <summary>
        /// Excel Key: bom_product_template_attribute_value_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("bom_product_template_attribute_value_ids")]
        public long[]? BomProductTemplateAttributeValueIds { get; set; }

        /// <summary>
        /// Excel Key: child_bom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("child_bom_id")]
        public long? ChildBomId { get; set; }

        /// <summary>
        /// Excel Key: child_line_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("child_line_ids")]
        public long[]? ChildLineIds { get; set; }

        /// <summary>
        /// Excel Key: company_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// Excel Key: create_date
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// Excel Key: create_uid
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        /// <summary>
        /// Excel Key: display_name
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        /// <summary>
        /// Excel Key: operation_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("operation_id")]
        public long? OperationId { get; set; }

        /// <summary>
        /// Excel Key: parent_product_tmpl_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("parent_product_tmpl_id")]
        public long? ParentProductTmplId { get; set; }

        /// <summary>
        /// Excel Key: possible_bom_product_template_attribute_value_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("possible_bom_product_template_attribute_value_ids")]
        public long[]? PossibleBomProductTemplateAttributeValueIds { get; set; }

        /// <summary>
        /// Excel Key: product_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("product_id")]
        public long? ProductId { get; set; }

        /// <summary>
        /// Excel Key: product_qty
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("product_qty")]
        public double? ProductQty { get; set; }

        /// <summary>
        /// Excel Key: product_tmpl_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        /// <summary>
        /// Excel Key: product_uom_category_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        /// <summary>
        /// Excel Key: product_uom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("product_uom_id")]
        public long? ProductUomId { get; set; }

        /// <summary>
        /// Excel Key: sequence
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// Excel Key: write_date
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        /// <summary>
        /// Excel Key: write_uid
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        /// <summary>
        /// Excel Key: x_bom_notes
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("x_bom_notes")]
        public string? XBomNotes { get; set; }

        /// <summary>
        /// Excel Key: x_child_bom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("x_child_bom_id")]
        public long? XChildBomId { get; set; }

        /// <summary>
        /// Excel Key: x_child_version
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("x_child_version")]
        public int? XChildVersion { get; set; }
        /// <summary>
        /// This is the record key and the only non-nullable field. An instance built locally and
        /// not yet created on the server carries 0. Odoo record ids start at 1, so 0 never names a
        /// real record.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// This is Odoo's computed last-modification field. The leading double underscore is part
        /// of the server name and has to stay as written.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
