/*
 * Maps product.product records with their stock, pricing, manufacturing and image fields. Each
 * property is read and written under the Odoo field name in its JsonProperty attribute. References
 * to other records, such as the category, template, company and location, are held as ids, and
 * to-many references such as bom_ids are held as id arrays. CategId, ProductTmplId and
 * DetailedType are non-nullable, so they always carry a value, 0 when never set.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("product.product")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProductProductOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("barcode")]
        public string? Barcode { get; set; }

        /// <summary>
        /// bom_count is a separate field read from Odoo; it is not derived here from the length of
        /// BomIds.
        /// </summary>
        [JsonProperty("bom_count")]
        public int? BomCount { get; set; }

        [JsonProperty("bom_ids")]
        public long[]? BomIds { get; set; }

        [JsonProperty("can_image_1024_be_zoomed")]
        public bool? CanImage1024BeZoomed { get; set; }

        [JsonProperty("can_image_variant_1024_be_zoomed")]
        public bool? CanImageVariant1024BeZoomed { get; set; }

        [JsonProperty("categ_id")]
        public long CategId { get; set; }

        [JsonProperty("code")]
        public string? Code { get; set; }

        [JsonProperty("color")]
        public int? Color { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("default_code")]
        public string? DefaultCode { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("description_purchase")]
        public string? DescriptionPurchase { get; set; }

        [JsonProperty("description_sale")]
        public string? DescriptionSale { get; set; }

        /// <summary>
        /// DetailedType is non-nullable, unlike the nullable Type below, so an unset value is the
        /// enum's 0 rather than null.
        /// </summary>
        [JsonProperty("detailed_type")]
        public ProductTypeProductProductOdooEnum DetailedType { get; set; }

        [JsonProperty("eco_count")]
        public int? EcoCount { get; set; }

        /// <summary>
        /// Image fields arrive as strings, which are base64 text in Odoo's JSON. The number in each
        /// name is the size bound in pixels, and the five image_ and five image_variant_ fields
        /// each hold the same picture at a different size.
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

        /// <summary>
        /// Read as "order" or "delivery" through InvoicingPolicyProductProductOdooEnum, mapping to
        /// OrderedQuantities or DeliveredQuantities.
        /// </summary>
        [JsonProperty("invoice_policy")]
        public InvoicingPolicyProductProductOdooEnum? InvoicePolicy { get; set; }

        /// <summary>
        /// Prices and quantities use double, not decimal, so values such as 0.1 are not exact in
        /// binary.
        /// </summary>
        [JsonProperty("list_price")]
        public double? ListPrice { get; set; }

        [JsonProperty("location_id")]
        public long? LocationId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("partner_ref")]
        public string? PartnerRef { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long ProductTmplId { get; set; }

        [JsonProperty("product_tooltip")]
        public string? ProductTooltip { get; set; }

        [JsonProperty("product_variant_count")]
        public int? ProductVariantCount { get; set; }

        [JsonProperty("purchase_ok")]
        public bool? PurchaseOk { get; set; }

        [JsonProperty("qty_available")]
        public double? QtyAvailable { get; set; }

        [JsonProperty("sale_ok")]
        public bool? SaleOk { get; set; }

        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// The service type, tracking and type enums are all nullable, so null stands for a value
        /// that is not present.
        /// </summary>
        [JsonProperty("service_type")]
        public TrackServiceProductProductOdooEnum? ServiceType { get; set; }

        [JsonProperty("tracking")]
        public TrackingProductProductOdooEnum? Tracking { get; set; }

        [JsonProperty("type")]
        public TypeProductProductOdooEnum? Type { get; set; }

        [JsonProperty("version")]
        public int? Version { get; set; }

        /// <summary>
        /// A custom x_ field that is a nullable bool, so null separates a value that was not read
        /// from false.
        /// </summary>
        [JsonProperty("x_obsolete")]
        public bool? XObsolete { get; set; }

        /// <summary>
        /// Id is non-nullable, so an instance built locally has Id 0 until it comes back from Odoo.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }
    }
}
