/*
 * Describes one record of the Odoo model "norvaza.products" as a flat C# object for the
 * PortaCapena JSON-RPC client. Each property is tied to one Odoo field key by its JsonProperty
 * name. Renaming a C# property leaves the mapping intact, but changing a quoted key changes which
 * Odoo field is read or written. A relation to one record is a nullable long id, and a relation to
 * many records is a nullable long array of ids. Every field except Id is nullable, so each can
 * hold null instead of a C# default such as 0 or false.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    /// <summary>
    /// OdooTableName names the Odoo model this class stands for. JsonConverter makes
    /// Newtonsoft.Json handle the class through OdooModelConverter instead of its default object
    /// handling. Removing either attribute breaks how the class maps to "norvaza.products".
    /// </summary>
    [OdooTableName("norvaza.products")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaProductsOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// Like the other single-relation fields here, this holds just the related record's id.
        /// Null means no value, not id 0.
        /// </summary>
        [JsonProperty("res_product_id")]
        public long? ResProductId { get; set; }

        /// <summary>
        /// Relations to many records, such as this one, are typed long[]? and carry only the
        /// related ids. An empty array and null differ: the first is a list with no members, the
        /// second no value at all.
        /// </summary>
        [JsonProperty("account_tag_ids")]
        public long[]? AccountTagIds { get; set; }

        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("barcode")]
        public string? Barcode { get; set; }

        [JsonProperty("categ_id")]
        public long? CategId { get; set; }

        [JsonProperty("code")]
        public string? Code { get; set; }

        [JsonProperty("color")]
        public int? Color { get; set; }

        [JsonProperty("combination_indices")]
        public string? CombinationIndices { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("currency_id")]
        public long? CurrencyId { get; set; }

        [JsonProperty("default_code")]
        public string? DefaultCode { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("description_purchase")]
        public string? DescriptionPurchase { get; set; }

        [JsonProperty("description_sale")]
        public string? DescriptionSale { get; set; }

        /// <summary>
        /// Selection fields such as this use nullable enum types rather than raw strings. Null
        /// stands for no selection.
        /// </summary>
        [JsonProperty("detailed_type")]
        public ProductTypeNorvazaProductsOdooEnum? DetailedType { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("has_available_route_ids")]
        public bool? HasAvailableRouteIds { get; set; }

        [JsonProperty("has_configurable_attributes")]
        public bool? HasConfigurableAttributes { get; set; }

        [JsonProperty("has_message")]
        public bool? HasMessage { get; set; }

        [JsonProperty("hs_code")]
        public string? HsCode { get; set; }

        /// <summary>
        /// The image_* keys are Odoo binary fields, which Odoo's JSON-RPC interface carries as
        /// base64 text, so they are typed string. Each size suffix is a separate key, so a large
        /// image can make a record's payload heavy.
        /// </summary>
        [JsonProperty("image_1024")]
        public string? Image1024 { get; set; }

        [JsonProperty("image_128")]
        public string? Image128 { get; set; }

        [JsonProperty("image_1920")]
        public string? Image1920 { get; set; }

        [JsonProperty("image_256")]
        public string? Image256 { get; set; }

        [JsonProperty("image_512")]
        public string? Image512 { get; set; }

        [JsonProperty("image_variant_1024")]
        public string? ImageVariant1024 { get; set; }

        [JsonProperty("image_variant_128")]
        public string? ImageVariant128 { get; set; }

        [JsonProperty("image_variant_1920")]
        public string? ImageVariant1920 { get; set; }

        [JsonProperty("image_variant_256")]
        public string? ImageVariant256 { get; set; }

        [JsonProperty("image_variant_512")]
        public string? ImageVariant512 { get; set; }

        [JsonProperty("is_kits")]
        public bool? IsKits { get; set; }

        [JsonProperty("is_product_variant")]
        public bool? IsProductVariant { get; set; }

        [JsonProperty("location_id")]
        public long? LocationId { get; set; }

        [JsonProperty("message_attachment_count")]
        public int? MessageAttachmentCount { get; set; }

        [JsonProperty("message_follower_ids")]
        public long[]? MessageFollowerIds { get; set; }

        [JsonProperty("message_has_error")]
        public bool? MessageHasError { get; set; }

        [JsonProperty("message_has_error_counter")]
        public int? MessageHasErrorCounter { get; set; }

        [JsonProperty("message_has_sms_error")]
        public bool? MessageHasSmsError { get; set; }

        [JsonProperty("message_ids")]
        public long[]? MessageIds { get; set; }

        [JsonProperty("message_is_follower")]
        public bool? MessageIsFollower { get; set; }

        [JsonProperty("message_main_attachment_id")]
        public long? MessageMainAttachmentId { get; set; }

        [JsonProperty("message_needaction")]
        public bool? MessageNeedaction { get; set; }

        [JsonProperty("message_needaction_counter")]
        public int? MessageNeedactionCounter { get; set; }

        [JsonProperty("message_partner_ids")]
        public long[]? MessagePartnerIds { get; set; }

        [JsonProperty("message_unread")]
        public bool? MessageUnread { get; set; }

        [JsonProperty("message_unread_counter")]
        public int? MessageUnreadCounter { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("partner_ref")]
        public string? PartnerRef { get; set; }

        /// <summary>
        /// The JSON key is priority, while the enum type's name speaks of favorites. Only the key
        /// is what the server sees.
        /// </summary>
        [JsonProperty("priority")]
        public FavoriteNorvazaProductsOdooEnum? Priority { get; set; }

        [JsonProperty("product_template_attribute_value_ids")]
        public long[]? ProductTemplateAttributeValueIds { get; set; }

        [JsonProperty("product_template_variant_value_ids")]
        public long[]? ProductTemplateVariantValueIds { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        [JsonProperty("product_tooltip")]
        public string? ProductTooltip { get; set; }

        [JsonProperty("product_variant_count")]
        public int? ProductVariantCount { get; set; }

        [JsonProperty("product_variant_id")]
        public long? ProductVariantId { get; set; }

        [JsonProperty("product_variant_ids")]
        public long[]? ProductVariantIds { get; set; }

        [JsonProperty("project_id")]
        public long? ProjectId { get; set; }

        [JsonProperty("project_template_id")]
        public long? ProjectTemplateId { get; set; }

        [JsonProperty("property_stock_inventory")]
        public long? PropertyStockInventory { get; set; }

        [JsonProperty("property_stock_production")]
        public long? PropertyStockProduction { get; set; }

        [JsonProperty("sla_id")]
        public long? SlaId { get; set; }

        [JsonProperty("stock_move_ids")]
        public long[]? StockMoveIds { get; set; }

        [JsonProperty("stock_quant_ids")]
        public long[]? StockQuantIds { get; set; }

        [JsonProperty("tracking")]
        public TrackingNorvazaProductsOdooEnum? Tracking { get; set; }

        /// <summary>
        /// type and detailed_type are two distinct Odoo keys with their own enum types. Setting one
        /// of them on this object leaves the other unchanged.
        /// </summary>
        [JsonProperty("type")]
        public TypeNorvazaProductsOdooEnum? Type { get; set; }

        [JsonProperty("uom_id")]
        public long? UomId { get; set; }

        [JsonProperty("uom_name")]
        public string? UomName { get; set; }

        [JsonProperty("version")]
        public int? Version { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        /// <summary>
        /// XNrnd and XObsolete mirror the x_nrnd and x_obsolete keys. As nullable bools, they keep
        /// null apart from false.
        /// </summary>
        [JsonProperty("x_nrnd")]
        public bool? XNrnd { get; set; }

        [JsonProperty("x_obsolete")]
        public bool? XObsolete { get; set; }

        [JsonProperty("x_plm_stage")]
        public long? XPlmStage { get; set; }

        [JsonProperty("x_product_property_bag_ids")]
        public long[]? XProductPropertyBagIds { get; set; }

        /// <summary>
        /// Id is the only non-nullable property here. It holds the record's Odoo id and reads 0
        /// until it is assigned or filled from the server.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The double leading underscore is part of the key as Odoo names it and must stay in the
        /// JsonProperty string.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
