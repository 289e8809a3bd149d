using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    /// <summary>
    /// Binds this class to the server model "norvaza.mrp.bom". As elsewhere, the JsonProperty
    /// strings, not the C# names, decide which server field is read or written. BomId is a field of
    /// its own, separate from Id, which is the record key. Consumption, ReadyToProduce and Type are
    /// selection fields read into enums. A server value with no matching enum member cannot be
    /// represented here, so a selection option added on the server needs a member added as well.
    /// The message_* fields, has_message and website_message_ids come from Odoo's mail thread. The
    /// server computes them, and several depend on the user making the request, so two sessions can
    /// read different values for the same record. Image128 holds an Odoo binary field, which
    /// travels as base64 text. Fields ending in _ids arrive as arrays of record ids. An empty array
    /// means the field was read and holds nothing, while null means it was not read. XPlmStage and
    /// XProductPropertyBagIds are custom "x_" fields on the server.
    /// </summary>
    [OdooTableName("norvaza.mrp.bom")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaMrpBomOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// Excel Key: bom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("bom_id")]
        public long? BomId { get; set; }
        /// <summary>
        /// Excel Key: active
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("active")]
        public bool? Active { get; set; }

        /// <summary>
        /// Excel Key: analytic_account_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("analytic_account_id")]
        public long? AnalyticAccountId { get; set; }

        /// <summary>
        /// Excel Key: bom_line_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("bom_line_ids")]
        public long[]? BomLineIds { get; set; }

        /// <summary>
        /// Excel Key: byproduct_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("byproduct_ids")]
        public long[]? ByproductIds { get; set; }

        /// <summary>
        /// Excel Key: code
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("code")]
        public string? Code { get; set; }

        /// <summary>
        /// Excel Key: company_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// Excel Key: consumption
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("consumption")]
        public FlexibleConsumptionNorvazaMrpBomOdooEnum? Consumption { get; set; }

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
        /// Excel Key: eco_count
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("eco_count")]
        public int? EcoCount { get; set; }

        /// <summary>
        /// Excel Key: eco_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("eco_ids")]
        public long[]? EcoIds { get; set; }

        /// <summary>
        /// Excel Key: eco_inprogress_count
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("eco_inprogress_count")]
        public int? EcoInprogressCount { get; set; }

        /// <summary>
        /// Excel Key: has_message
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("has_message")]
        public bool? HasMessage { get; set; }

        /// <summary>
        /// Excel Key: image_128
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("image_128")]
        public string? Image128 { get; set; }

        /// <summary>
        /// Excel Key: message_attachment_count
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_attachment_count")]
        public int? MessageAttachmentCount { get; set; }

        /// <summary>
        /// Excel Key: message_follower_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_follower_ids")]
        public long[]? MessageFollowerIds { get; set; }

        /// <summary>
        /// Excel Key: message_has_error
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_has_error")]
        public bool? MessageHasError { get; set; }

        /// <summary>
        /// Excel Key: message_has_error_counter
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_has_error_counter")]
        public int? MessageHasErrorCounter { get; set; }

        /// <summary>
        /// Excel Key: message_has_sms_error
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_has_sms_error")]
        public bool? MessageHasSmsError { get; set; }

        /// <summary>
        /// Excel Key: message_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_ids")]
        public long[]? MessageIds { get; set; }

        /// <summary>
        /// Excel Key: message_is_follower
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_is_follower")]
        public bool? MessageIsFollower { get; set; }

        /// <summary>
        /// Excel Key: message_main_attachment_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_main_attachment_id")]
        public long? MessageMainAttachmentId { get; set; }

        /// <summary>
        /// Excel Key: message_needaction
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_needaction")]
        public bool? MessageNeedaction { get; set; }

        /// <summary>
        /// Excel Key: message_needaction_counter
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_needaction_counter")]
        public int? MessageNeedactionCounter { get; set; }

        /// <summary>
        /// Excel Key: message_partner_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_partner_ids")]
        public long[]? MessagePartnerIds { get; set; }

        /// <summary>
        /// Excel Key: message_unread
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_unread")]
        public bool? MessageUnread { get; set; }

        /// <summary>
        /// Excel Key: message_unread_counter
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("message_unread_counter")]
        public int? MessageUnreadCounter { get; set; }

        /// <summary>
        /// Excel Key: operation_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("operation_ids")]
        public long[]? OperationIds { get; set; }

        /// <summary>
        /// Excel Key: picking_type_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("picking_type_id")]
        public long? PickingTypeId { get; set; }

        /// <summary>
        /// Excel Key: possible_product_template_attribute_value_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("possible_product_template_attribute_value_ids")]
        public long[]? PossibleProductTemplateAttributeValueIds { get; set; }

        /// <summary>
        /// Excel Key: previous_bom_id
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("previous_bom_id")]
        public long? PreviousBomId { get; set; }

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
        /// Excel Key: ready_to_produce
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("ready_to_produce")]
        public ManufacturingReadinessNorvazaMrpBomOdooEnum? ReadyToProduce { get; set; }

        /// <summary>
        /// Excel Key: sequence
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// Excel Key: subcontractor_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("subcontractor_ids")]
        public long[]? SubcontractorIds { get; set; }

        /// <summary>
        /// Excel Key: type
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("type")]
        public BomTypeNorvazaMrpBomOdooEnum? Type { get; set; }

        /// <summary>
        /// Excel Key: version
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("version")]
        public int? Version { get; set; }

        /// <summary>
        /// Excel Key: website_message_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("website_message_ids")]
        public long[]? WebsiteMessageIds { get; set; }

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
        /// Excel Key: x_plm_stage
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("x_plm_stage")]
        public long? XPlmStage { get; set; }

        /// <summary>
        /// Excel Key: x_product_property_bag_ids
        /// Attribute supported by this Model
        /// </summary>
        [JsonProperty("x_product_property_bag_ids")]
        public long[]? XProductPropertyBagIds { get; set; }
        /// <summary>
        /// This is the record key, non-nullable so it always holds a value. It is 0 until the
        /// record exists on the server.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The double underscore belongs to Odoo's server field name and must not be changed.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
