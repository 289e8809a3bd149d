/*
 * Maps one record of Odoo's stock.production.lot model to a C# object for the PortaCapena JSON-RPC
 * client. As in the stock move model, the table attribute names the Odoo model, each JsonProperty
 * string fixes the Odoo field name, and OdooModelConverter handles the whole type. Besides the
 * standard lot fields, it carries activity and message fields and a block of x_studio custom
 * fields. Some of those custom fields are typed with project enums.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock;

/// <summary>
/// The model name string must match the server's model name exactly, or the class is tied to the
/// wrong model.
/// </summary>
[OdooTableName("stock.production.lot")]
[JsonConverter(typeof(OdooModelConverter))]
public class StockProductionLotOdooModel : IOdooModel
{

	/// <summary>
	/// The activity_ and message_ fields mix id arrays, ints and flags, each read separately.
	/// Nothing here keeps a counter equal to the length of the matching array.
	/// </summary>
	[JsonProperty("activity_ids")]
	public long[]? ActivityIds { get; set; }

	[JsonProperty("activity_state")]
	public ActivityStateStockProductionLotOdooEnum? ActivityState { get; set; }

	[JsonProperty("activity_user_id")]
	public long? ActivityUserId { get; set; }

	[JsonProperty("activity_type_id")]
	public long? ActivityTypeId { get; set; }

	[JsonProperty("activity_type_icon")]
	public string? ActivityTypeIcon { get; set; }

	[JsonProperty("activity_date_deadline")]
	public DateTime? ActivityDateDeadline { get; set; }

	[JsonProperty("my_activity_date_deadline")]
	public DateTime? MyActivityDateDeadline { get; set; }

	[JsonProperty("activity_summary")]
	public string? ActivitySummary { get; set; }

	[JsonProperty("activity_exception_decoration")]
	public ActivityExceptionDecorationStockProductionLotOdooEnum? ActivityExceptionDecoration { get; set; }

	[JsonProperty("activity_exception_icon")]
	public string? ActivityExceptionIcon { get; set; }

	[JsonProperty("activity_calendar_event_id")]
	public long? ActivityCalendarEventId { get; set; }

	[JsonProperty("message_is_follower")]
	public bool? MessageIsFollower { get; set; }

	[JsonProperty("message_follower_ids")]
	public long[]? MessageFollowerIds { get; set; }

	[JsonProperty("message_partner_ids")]
	public long[]? MessagePartnerIds { get; set; }

	[JsonProperty("message_ids")]
	public long[]? MessageIds { get; set; }

	[JsonProperty("has_message")]
	public bool? HasMessage { get; set; }

	[JsonProperty("message_unread")]
	public bool? MessageUnread { get; set; }

	[JsonProperty("message_unread_counter")]
	public int? MessageUnreadCounter { get; set; }

	[JsonProperty("message_needaction")]
	public bool? MessageNeedaction { get; set; }

	[JsonProperty("message_needaction_counter")]
	public int? MessageNeedactionCounter { get; set; }

	[JsonProperty("message_has_error")]
	public bool? MessageHasError { get; set; }

	[JsonProperty("message_has_error_counter")]
	public int? MessageHasErrorCounter { get; set; }

	[JsonProperty("message_attachment_count")]
	public int? MessageAttachmentCount { get; set; }

	[JsonProperty("message_main_attachment_id")]
	public long? MessageMainAttachmentId { get; set; }

	[JsonProperty("website_message_ids")]
	public long[]? WebsiteMessageIds { get; set; }

	[JsonProperty("message_has_sms_error")]
	public bool? MessageHasSmsError { get; set; }

	/// <summary>
	/// Name is nullable even though it labels the lot, so code reading it must handle null.
	/// </summary>
	[JsonProperty("name")]
	public string? Name { get; set; }

	[JsonProperty("ref")]
	public string? Ref { get; set; }

	/// <summary>
	/// ProductId, CompanyId, Id and XStudioFieldTl2nn are the only non-nullable value-type members
	/// here. On a new instance they are 0 rather than null.
	/// </summary>
	[JsonProperty("product_id")]
	public long ProductId { get; set; }

	[JsonProperty("product_uom_id")]
	public long? ProductUomId { get; set; }

	[JsonProperty("quant_ids")]
	public long[]? QuantIds { get; set; }

	[JsonProperty("product_qty")]
	public double? ProductQty { get; set; }

	[JsonProperty("note")]
	public string? Note { get; set; }

	[JsonProperty("display_complete")]
	public bool? DisplayComplete { get; set; }

	[JsonProperty("company_id")]
	public long CompanyId { get; set; }

	/// <summary>
	/// DeliveryIds and DeliveryCount, and likewise the purchase, sale and repair id and count pairs
	/// below, are separate fields. A count may be present without its ids, or the other way round,
	/// and the two are never reconciled here.
	/// </summary>
	[JsonProperty("delivery_ids")]
	public long[]? DeliveryIds { get; set; }

	[JsonProperty("delivery_count")]
	public int? DeliveryCount { get; set; }

	[JsonProperty("last_delivery_partner_id")]
	public long? LastDeliveryPartnerId { get; set; }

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

	[JsonProperty("purchase_order_ids")]
	public long[]? PurchaseOrderIds { get; set; }

	[JsonProperty("purchase_order_count")]
	public int? PurchaseOrderCount { get; set; }

	/// <summary>
	/// QualityCheckQty is an int, unlike the double ProductQty, so it can hold only whole numbers.
	/// </summary>
	[JsonProperty("quality_check_qty")]
	public int? QualityCheckQty { get; set; }

	[JsonProperty("product_tmpl_id")]
	public long? ProductTmplId { get; set; }

	[JsonProperty("mfr_part_id")]
	public long? MfrPartId { get; set; }

	[JsonProperty("mfr_id")]
	public long? MfrId { get; set; }

	[JsonProperty("sale_order_ids")]
	public long[]? SaleOrderIds { get; set; }

	[JsonProperty("sale_order_count")]
	public int? SaleOrderCount { get; set; }

	[JsonProperty("repair_order_ids")]
	public long[]? RepairOrderIds { get; set; }

	[JsonProperty("repair_order_count")]
	public int? RepairOrderCount { get; set; }

	/// <summary>
	/// Fields prefixed x_ are custom fields of the Odoo database, not standard ones. Their JSON
	/// strings must keep their exact case, such as the mixed-case suffixes below, even where the C#
	/// property name changes it.
	/// </summary>
	[JsonProperty("x_studio_helpdesk_subject")]
	public string? XStudioHelpdeskSubject { get; set; }

	/// <summary>
	/// XStudioFieldTl2nn is a non-nullable int, so a new instance holds 0 here, not null, and 0
	/// cannot be told apart from an unset value.
	/// </summary>
	[JsonProperty("x_studio_field_Tl2Nn")]
	public int XStudioFieldTl2nn { get; set; }

	[JsonProperty("x_studio_field_uRop7")]
	public RecallsStockProductionLotOdooEnum? XStudioFieldUrop7 { get; set; }

	/// <summary>
	/// XStudioRecallStatus is a plain string, while the separate field above uses a recalls enum.
	/// Nothing in this class keeps the two in step.
	/// </summary>
	[JsonProperty("x_studio_recall_status")]
	public string? XStudioRecallStatus { get; set; }

	[JsonProperty("x_studio_current_hw_version")]
	public string? XStudioCurrentHwVersion { get; set; }

	[JsonProperty("x_studio_software_version")]
	public string? XStudioSoftwareVersion { get; set; }

	/// <summary>
	/// XStudioDeliveryDate and XStudioProductionDate are strings, unlike
	/// XStudioDeliveryCommissionDate and XStudioProductionDate1, which are DateTime?. Callers get
	/// their text as sent and must parse it themselves.
	/// </summary>
	[JsonProperty("x_studio_delivery_date")]
	public string? XStudioDeliveryDate { get; set; }

	[JsonProperty("x_studio_production_date")]
	public string? XStudioProductionDate { get; set; }

	[JsonProperty("x_studio_owner")]
	public string? XStudioOwner { get; set; }

	[JsonProperty("x_studio_note_1")]
	public string? XStudioNote1 { get; set; }

	[JsonProperty("x_studio_health_status")]
	public HealthStockProductionLotOdooEnum? XStudioHealthStatus { get; set; }

	[JsonProperty("x_studio_factory_hw_version")]
	public string? XStudioFactoryHwVersion { get; set; }

	[JsonProperty("x_studio_delivery_commission_date")]
	public DateTime? XStudioDeliveryCommissionDate { get; set; }

	[JsonProperty("x_studio_production_date_1")]
	public DateTime? XStudioProductionDate1 { get; set; }

	/// <summary>
	/// Photo and file fields are strings. Odoo sends binary field content as base64 text, and the
	/// file name comes in its own field, XStudioFileFilename.
	/// </summary>
	[JsonProperty("x_studio_photo_1")]
	public string? XStudioPhoto1 { get; set; }

	[JsonProperty("x_studio_firmware_version")]
	public string? XStudioFirmwareVersion { get; set; }

	[JsonProperty("x_studio_file_filename")]
	public string? XStudioFileFilename { get; set; }

	[JsonProperty("x_studio_photo")]
	public string? XStudioPhoto { get; set; }

	[JsonProperty("x_studio_product_code")]
	public string? XStudioProductCode { get; set; }

	[JsonProperty("x_studio_factory_sn_old")]
	public string? XStudioFactorySnOld { get; set; }

	[JsonProperty("x_studio_warranty_expiration_date")]
	public DateTime? XStudioWarrantyExpirationDate { get; set; }

	[JsonProperty("x_studio_file")]
	public string? XStudioFile { get; set; }

	/// <summary>
	/// XStudioOwner1 is a nullable id, while XStudioOwner above is a string. Both are read
	/// separately and neither is derived from the other here.
	/// </summary>
	[JsonProperty("x_studio_owner_1")]
	public long? XStudioOwner1 { get; set; }

	/// <summary>
	/// XStudioField1Ecb8 is read as a nullable id. Its JSON name keeps Odoo's mixed case exactly.
	/// </summary>
	[JsonProperty("x_studio_field_1ECb8")]
	public long? XStudioField1Ecb8 { get; set; }
}
