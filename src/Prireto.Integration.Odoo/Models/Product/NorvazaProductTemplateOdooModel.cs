using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using System;

namespace Prireto.Integration.Odoo.Models.Product
{
	/// <summary>
	/// Wherehouse Product Template Odoo Model
	/// </summary>
	[OdooTableName("norvaza.product.template")]
	[JsonConverter(typeof(OdooModelConverter))]
	public class NorvazaProductTemplateOdooModel : IOdooModel, IOdooAtributtesModel
	{
		/// <summary>
		/// Gets or sets the prd template id.
		/// </summary>
		/// <value>
		/// Product template id.
		/// </value>
		[JsonProperty("prd_template_id")]
		public Int64 PrdTemplateId { get; set; }
        /// <summary>
        /// Gets or sets the account tag ids.
        /// </summary>
        /// <value>
        /// Account Tags.
        /// </value>
        [JsonProperty("account_tag_ids")]
		public Int64[] AccountTagIds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> is active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if active; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("active")]
		public Boolean? Active { get; set; }
        /// <summary>
        /// Gets or sets the attribute line ids.
        /// </summary>
        /// <value>
        /// Product Attributes.
        /// </value>
        [JsonProperty("attribute_line_ids")]
		public Int64[] AttributeLineIds { get; set; }
        /// <summary>
        /// Gets or sets the barcode.
        /// </summary>
        /// <value>
        /// Product barcode.
        /// </value>
        [JsonProperty("barcode")]
		public String Barcode { get; set; }
        /// <summary>
        /// Gets or sets the categ id.
        /// </summary>
        /// <value>
        /// Product Category.
        /// </value>
        [JsonProperty("categ_id")]
		public Int64? CategId { get; set; }
        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// Color Index.
        /// </value>
        [JsonProperty("color")]
		public Int32? Color { get; set; }
        /// <summary>
        /// Gets or sets the company id.
        /// </summary>
        /// <value>
        /// Company.
        /// </value>
        [JsonProperty("company_id")]
		public Int64? CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// Created on.
        /// </value>
        [JsonProperty("create_date")]
		public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Gets or sets the create uid.
        /// </summary>
        /// <value>
        /// Created by.
        /// </value>
        [JsonProperty("create_uid")]
		public Int64? CreateUid { get; set; }
        /// <summary>
        /// Gets or sets the currency id.
        /// </summary>
        /// <value>
        /// Currency.
        /// </value>
        [JsonProperty("currency_id")]
		public Int64? CurrencyId { get; set; }
        /// <summary>
        /// Gets or sets the default code.
        /// </summary>
        /// <value>
        /// Internal Reference.
        /// </value>
        [JsonProperty("default_code")]
		public String DefaultCode { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// Description.
        /// </value>
        [JsonProperty("description")]
		public String Description { get; set; }
        /// <summary>
        /// Gets or sets the description purchase.
        /// </summary>
        /// <value>
        /// Purchase Description.
        /// </value>
        [JsonProperty("description_purchase")]
		public String DescriptionPurchase { get; set; }
        /// <summary>
        /// Gets or sets the description sale.
        /// </summary>
        /// <value>
        /// Sales Description.
        /// </value>
        [JsonProperty("description_sale")]
		public String DescriptionSale { get; set; }
        /// <summary>
        /// Gets or sets the type of the detailed.
        /// </summary>
        /// <value>
        /// Product Type.
        /// </value>
        [JsonProperty("detailed_type")]
		public ProductTypeNorvazaProductTemplateOdooEnum? DetailedType { get; set; }
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>
        /// Display Name.
        /// </value>
        [JsonProperty("display_name")]
		public String DisplayName { get; set; }
        /// <summary>
        /// Gets or sets the email template id.
        /// </summary>
        /// <value>
        /// Confirmation Email.
        /// </value>
        [JsonProperty("email_template_id")]
		public Int64? EmailTemplateId { get; set; }
        /// <summary>
        /// Gets or sets the has configurable attributes.
        /// </summary>
        /// <value>
        /// Is a product template.
        /// </value>
        [JsonProperty("has_configurable_attributes")]
		public Boolean? HasConfigurableAttributes { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> has message.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has message; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("has_message")]
		public Boolean? HasMessage { get; set; }
        /// <summary>
        /// Gets or sets the hs code.
        /// </summary>
        /// <value>
        /// Classification Code.
        /// </value>
        [JsonProperty("hs_code")]
		public String HsCode { get; set; }
        /// <summary>
        /// Gets or sets the image1024.
        /// </summary>
        /// <value>
        /// Image 1024.
        /// </value>
        [JsonProperty("image_1024")]
		public String Image1024 { get; set; }
        /// <summary>
        /// Gets or sets the image128.
        /// </summary>
        /// <value>
        /// Image 128.
        /// </value>
        [JsonProperty("image_128")]
		public String Image128 { get; set; }
        /// <summary>
        /// Gets or sets the image1920.
        /// </summary>
        /// <value>
        /// Image 1920.
        /// </value>
        [JsonProperty("image_1920")]
		public String Image1920 { get; set; }
        /// <summary>
        /// Gets or sets the image256.
        /// </summary>
        /// <value>
        /// Image 256.
        /// </value>
        [JsonProperty("image_256")]
		public String Image256 { get; set; }
        /// <summary>
        /// Gets or sets the image512.
        /// </summary>
        /// <value>
        /// Image 512.
        /// </value>
        [JsonProperty("image_512")]
		public String Image512 { get; set; }
        /// <summary>
        /// Gets or sets the is kits.
        /// </summary>
        /// <value>
        /// Sale BoMs.
        /// </value>
        [JsonProperty("is_kits")]
		public Boolean? IsKits { get; set; }
        /// <summary>
        /// Gets or sets the is product variant.
        /// </summary>
        /// <value>
        /// Is a product variant.
        /// </value>
        [JsonProperty("is_product_variant")]
		public Boolean? IsProductVariant { get; set; }
        /// <summary>
        /// Gets or sets the location id.
        /// </summary>
        /// <value>
        /// Store.
        /// </value>
        [JsonProperty("location_id")]
		public Int64? LocationId { get; set; }
        /// <summary>
        /// Gets or sets the message attachment count.
        /// </summary>
        /// <value>
        /// Attachment Count.
        /// </value>
        [JsonProperty("message_attachment_count")]
		public Int32? MessageAttachmentCount { get; set; }
        /// <summary>
        /// Gets or sets the message follower ids.
        /// </summary>
        /// <value>
        /// Followers.
        /// </value>
        [JsonProperty("message_follower_ids")]
		public Int64[] MessageFollowerIds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> has message error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has message error; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("message_has_error")]
		public Boolean? MessageHasError { get; set; }
        /// <summary>
        /// Gets or sets the message has error counter.
        /// </summary>
        /// <value>
        /// Number of errors.
        /// </value>
        [JsonProperty("message_has_error_counter")]
		public Int32? MessageHasErrorCounter { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> has message sms error.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has message sms error; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("message_has_sms_error")]
		public Boolean? MessageHasSmsError { get; set; }
        /// <summary>
        /// Gets or sets the message ids.
        /// </summary>
        /// <value>
        /// Messages.
        /// </value>
        [JsonProperty("message_ids")]
		public Int64[] MessageIds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> is message follower.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is message follower; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("message_is_follower")]
		public Boolean? MessageIsFollower { get; set; }
        /// <summary>
        /// Gets or sets the message main attachment id.
        /// </summary>
        /// <value>
        /// Main Attachment.
        /// </value>
        [JsonProperty("message_main_attachment_id")]
		public Int64? MessageMainAttachmentId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> is message needaction.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is message needaction; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("message_needaction")]
		public Boolean? MessageNeedaction { get; set; }
        /// <summary>
        /// Gets or sets the message needaction counter.
        /// </summary>
        /// <value>
        /// Number of Actions.
        /// </value>
        [JsonProperty("message_needaction_counter")]
		public Int32? MessageNeedactionCounter { get; set; }
        /// <summary>
        /// Gets or sets the message partner ids.
        /// </summary>
        /// <value>
        /// Followers (Partners).
        /// </value>
        [JsonProperty("message_partner_ids")]
		public Int64[] MessagePartnerIds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [message unread].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [message unread]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("message_unread")]
		public Boolean? MessageUnread { get; set; }
        /// <summary>
        /// Gets or sets the message unread counter.
        /// </summary>
        /// <value>
        /// Unread Messages Counter.
        /// </value>
        [JsonProperty("message_unread_counter")]
		public Int32? MessageUnreadCounter { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// Name.
        /// </value>
        [JsonProperty("name")]
		public String Name { get; set; }
        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>
        /// Favorite.
        /// </value>
        [JsonProperty("priority")]
		public FavoriteNorvazaProductTemplateOdooEnum? Priority { get; set; }
        /// <summary>
        /// Gets or sets the product variant count.
        /// </summary>
        /// <value>
        /// Product Variant Count.
        /// </value>
        [JsonProperty("product_variant_count")]
		public Int32? ProductVariantCount { get; set; }
        /// <summary>
        /// Gets or sets the product variant id.
        /// </summary>
        /// <value>
        /// Product.
        /// </value>
        [JsonProperty("product_variant_id")]
		public Int64? ProductVariantId { get; set; }
        /// <summary>
        /// Gets or sets the product variant ids.
        /// </summary>
        /// <value>
        /// Product Variants.
        /// </value>
        [JsonProperty("product_variant_ids")]
		public Int64[] ProductVariantIds { get; set; }
        /// <summary>
        /// Gets or sets the project id.
        /// </summary>
        /// <value>
        /// Project.
        /// </value>
        [JsonProperty("project_id")]
		public Int64? ProjectId { get; set; }
        /// <summary>
        /// Gets or sets the project template id.
        /// </summary>
        /// <value>
        /// Task Template.
        /// </value>
        [JsonProperty("project_template_id")]
		public Int64? ProjectTemplateId { get; set; }
        /// <summary>
        /// Gets or sets the property stock inventory.
        /// </summary>
        /// <value>
        /// Property Stock Inventory.
        /// </value>
        [JsonProperty("property_stock_inventory")]
		public Int64? PropertyStockInventory { get; set; }
        /// <summary>
        /// Gets or sets the property stock production.
        /// </summary>
        /// <value>
        /// Production Location.
        /// </value>
        [JsonProperty("property_stock_production")]
		public Int64? PropertyStockProduction { get; set; }
        /// <summary>
        /// Gets or sets the type of the purchase.
        /// </summary>
        /// <value>
        /// Control Policy.
        /// </value>
        [JsonProperty("purchase_method")]
		public ControlPolicyNorvazaProductTemplateOdooEnum? PurchaseMethod { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="NorvazaProductTemplateOdooModel"/> is purchase ok.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is purchase ok; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("purchase_ok")]
		public Boolean? PurchaseOk { get; set; }
        /// <summary>
        /// Gets or sets the qty available.
        /// </summary>
        /// <value>
        /// Quantity On Hand.
        /// </value>
        [JsonProperty("qty_available")]
		public Double? QtyAvailable { get; set; }
        /// <summary>
        /// Gets or sets the responsible id.
        /// </summary>
        /// <value>
        /// Responsible.
        /// </value>
        [JsonProperty("responsible_id")]
		public Int64? ResponsibleId { get; set; }
        /// <summary>
        /// Gets or sets the route from categ ids.
        /// </summary>
        /// <value>
        /// Apply on Product Category.
        /// </value>
        [JsonProperty("route_from_categ_ids")]
		public Int64[] RouteFromCategIds { get; set; }
        /// <summary>
        /// Gets or sets the route ids.
        /// </summary>
        /// <value>
        /// Routes.
        /// </value>
        [JsonProperty("route_ids")]
		public Int64[] RouteIds { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [sale ok].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [sale ok]; otherwise, <c>false</c>.
        /// </value>
        [JsonProperty("sale_ok")]
		public Boolean? SaleOk { get; set; }
        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>
        /// Sequence.
        /// </value>
        [JsonProperty("sequence")]
		public Int32? Sequence { get; set; }
        /// <summary>
        /// Gets or sets the sla id.
        /// </summary>
        /// <value>
        /// SLA.
        /// </value>
        [JsonProperty("sla_id")]
		public Int64? SlaId { get; set; }
        /// <summary>
        /// Gets or sets the tracking.
        /// </summary>
        /// <value>
        /// Tracking.
        /// </value>
        [JsonProperty("tracking")]
		public TrackingNorvazaProductTemplateOdooEnum? Tracking { get; set; }
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// Type.
        /// </value>
        [JsonProperty("type")]
		public TypeNorvazaProductTemplateOdooEnum? Type { get; set; }
        /// <summary>
        /// Gets or sets the uom id.
        /// </summary>
        /// <value>
        /// Unit.
        /// </value>
        [JsonProperty("uom_id")]
		public Int64? UomId { get; set; }
        /// <summary>
        /// Gets or sets the uom name.
        /// </summary>
        /// <value>
        /// Target Unit of Measure.
        /// </value>
        [JsonProperty("uom_name")]
		public String UomName { get; set; }
        /// <summary>
        /// Gets or sets the valuation.
        /// </summary>
        /// <value>
        /// Inventory Valuation.
        /// </value>
        [JsonProperty("valuation")]
		public InventoryValuationNorvazaProductTemplateOdooEnum? Valuation { get; set; }
        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// BoMs.
        /// </value>
        [JsonProperty("version")]
		public Int32? Version { get; set; }
        /// <summary>
        /// Gets or sets the virtual available.
        /// </summary>
        /// <value>
        /// Quantity Available.
        /// </value>
        [JsonProperty("virtual_available")]
		public Double? VirtualAvailable { get; set; }
        /// <summary>
        /// Gets or sets the volume.
        /// </summary>
        /// <value>
        /// Volume.
        /// </value>
        [JsonProperty("volume")]
		public Double? Volume { get; set; }
        /// <summary>
        /// Gets or sets the name of the volume UOM.
        /// </summary>
        /// <value>
        /// Volume Unit of Measure.
        /// </value>
        [JsonProperty("volume_uom_name")]
		public String VolumeUomName { get; set; }
        /// <summary>
        /// Gets or sets the warehouse id.
        /// </summary>
        /// <value>
        /// Warehouse.
        /// </value>
        [JsonProperty("warehouse_id")]
		public Int64? WarehouseId { get; set; }
        /// <summary>
        /// Gets or sets the website message ids.
        /// </summary>
        /// <value>
        /// Website Messages.
        /// </value>
        [JsonProperty("website_message_ids")]
		public Int64[] WebsiteMessageIds { get; set; }
        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>
        /// Weight.
        /// </value>
        [JsonProperty("weight")]
		public Double? Weight { get; set; }
        /// <summary>
        /// Gets or sets the name of the weight UOM.
        /// </summary>
        /// <value>
        /// Weight Unit of Measure.
        /// </value>
        [JsonProperty("weight_uom_name")]
		public String WeightUomName { get; set; }
        /// <summary>
        /// Gets or sets the write date.
        /// </summary>
        /// <value>
        /// Write Date.
        /// </value>
        [JsonProperty("write_date")]
		public DateTime? WriteDate { get; set; }
        /// <summary>
        /// Gets or sets the write uid.
        /// </summary>
        /// <value>
        /// Last Updated by.
        /// </value>
        [JsonProperty("write_uid")]
		public Int64? WriteUid { get; set; }
        /// <summary>
        /// Gets or sets the x nrnd.
        /// </summary>
        /// <value>
        /// New Revision Not Backward Compatible.
        /// </value>
        [JsonProperty("x_nrnd")]
		public Boolean? XNrnd { get; set; }
        /// <summary>
        /// Gets or sets the x obsolete.
        /// </summary>
        /// <value>
        /// Obsolete.
        /// </value>
        [JsonProperty("x_obsolete")]
		public Boolean? XObsolete { get; set; }
        /// <summary>
        /// Gets or sets the x plm stage.
        /// </summary>
        /// <value>
        /// PLM Status.
        /// </value>
        [JsonProperty("x_plm_stage")]
		public Int64? XPlmStage { get; set; }
        /// <summary>
        /// Gets or sets the x product property bag ids.
        /// </summary>
        /// <value>
        /// Property Bags.
        /// </value>
        [JsonProperty("x_product_property_bag_ids")]
		public Int64[] XProductPropertyBagIds { get; set; }

        /// <summary>
        /// Record key for norvaza.product.template, mapped to Odoo's "id". It is a plain Int64
        /// rather than nullable like the other id fields here, so it always holds a number. Keep
        /// the JSON name exact, because PlmRequestOdooModel and PlmRequestLineOdooModel map their
        /// keys the same way.
        /// </summary>
        [JsonProperty("id")]
        public Int64 Id { get; set; }
        /// <summary>
        /// Maps Odoo's "__last_update" field. The JSON name keeps its two leading underscores,
        /// which do not follow the C# property name, so the attribute cannot be dropped or renamed.
        /// The type is nullable DateTime, so a record without this value gives null rather than a
        /// default date.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
