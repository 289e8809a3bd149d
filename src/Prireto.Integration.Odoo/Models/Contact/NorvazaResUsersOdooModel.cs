/*
 * Maps one record of the Odoo model named in the table attribute to a typed C# object, one
 * property per Odoo field. The JSON converter attribute hands both reading and writing to the
 * client library's model converter. The converter matches each property to its Odoo field through
 * the JsonProperty string, so those strings, not the C# property names, decide what is fetched or
 * sent. Apart from the two id properties, every value-type property is nullable, so a field left
 * unset stays null rather than reading as zero, false or a default date. The class holds no logic
 * and no shared state.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Contact
{
    /// <summary>
    /// The client takes the Odoo model to search, read and write from this name. Changing it points
    /// every field below at a different model while the field names stay the same.
    /// </summary>
    [OdooTableName("norvaza.resusers")]
    [JsonConverter(typeof(PortaCapena.OdooJsonRpcClient.Converters.OdooModelConverter))]
    public class NorvazaResUsersOdooModel : IOdooModel, IOdooAtributtesModel
    {

        /// <summary>
        /// ResUserId is a plain long, so when no value is set it reads as 0, and 0 cannot be told
        /// apart from an absent link. It is separate from Id, which is the key of this record
        /// itself.
        /// </summary>
        [JsonProperty("res_user_id")]
        public long ResUserId { get; set; }

        /// <summary>
        /// Unlike ResUserId, PartnerId is nullable, so an object can exist here with no partner id
        /// at all.
        /// </summary>
        [JsonProperty("partner_id")]
        public long? PartnerId { get; set; }

        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("active_lang_count")]
        public int? ActiveLangCount { get; set; }

        [JsonProperty("active_partner")]
        public bool? ActivePartner { get; set; }

        [JsonProperty("activity_calendar_event_id")]
        public long? ActivityCalendarEventId { get; set; }

        [JsonProperty("activity_date_deadline")]
        public DateTime? ActivityDateDeadline { get; set; }

        /// <summary>
        /// Fields ending in _ids are typed as arrays of record ids. Null and an empty array are
        /// distinct states on this object, so code that builds one for writing should keep them
        /// apart.
        /// </summary>
        [JsonProperty("activity_ids")]
        public long[]? ActivityIds { get; set; }

        /// <summary>
        /// Enum-typed fields hold only values their enum type defines, so each selection value the
        /// server can send needs a matching member in that enum.
        /// </summary>
        [JsonProperty("activity_state")]
        public ActivityStateNorvazaResusersOdooEnum? ActivityState { get; set; }

        [JsonProperty("activity_summary")]
        public string? ActivitySummary { get; set; }

        [JsonProperty("activity_type_icon")]
        public string? ActivityTypeIcon { get; set; }

        [JsonProperty("activity_type_id")]
        public long? ActivityTypeId { get; set; }

        [JsonProperty("activity_user_id")]
        public long? ActivityUserId { get; set; }

        [JsonProperty("address_id")]
        public long? AddressId { get; set; }

        /// <summary>
        /// The five avatar sizes, like the image fields further down, are separate Odoo fields.
        /// Each is carried as text, so any decoding into bytes is left to the caller. A read that
        /// names only the sizes it needs avoids moving the same picture several times.
        /// </summary>
        [JsonProperty("avatar_1024")]
        public string? Avatar1024 { get; set; }

        [JsonProperty("avatar_128")]
        public string? Avatar128 { get; set; }

        [JsonProperty("avatar_1920")]
        public string? Avatar1920 { get; set; }

        [JsonProperty("avatar_256")]
        public string? Avatar256 { get; set; }

        [JsonProperty("avatar_512")]
        public string? Avatar512 { get; set; }

        [JsonProperty("calendar_last_notif_ack")]
        public DateTime? CalendarLastNotifAck { get; set; }

        /// <summary>
        /// Despite its singular name, category_id holds several records and is therefore an array.
        /// The JsonProperty string must keep the server's spelling even though the property name
        /// reads oddly.
        /// </summary>
        [JsonProperty("category_id")]
        public long[]? CategoryId { get; set; }

        [JsonProperty("channel_ids")]
        public long[]? ChannelIds { get; set; }

        [JsonProperty("child_ids")]
        public long[]? ChildIds { get; set; }

        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("color")]
        public int? Color { get; set; }

        [JsonProperty("comment")]
        public string? Comment { get; set; }

        [JsonProperty("commercial_company_name")]
        public string? CommercialCompanyName { get; set; }

        [JsonProperty("commercial_partner_id")]
        public long? CommercialPartnerId { get; set; }

        /// <summary>
        /// Count fields such as companies_count are separate values from the server and sit beside
        /// their id arrays. Nothing here derives them from the array length, so the two can
        /// disagree on an object built locally.
        /// </summary>
        [JsonProperty("companies_count")]
        public int? CompaniesCount { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("company_ids")]
        public long[]? CompanyIds { get; set; }

        [JsonProperty("company_name")]
        public string? CompanyName { get; set; }

        [JsonProperty("company_type")]
        public CompanyTypeNorvazaResusersOdooEnum? CompanyType { get; set; }

        [JsonProperty("contact_address")]
        public string? ContactAddress { get; set; }

        [JsonProperty("contact_address_complete")]
        public string? ContactAddressComplete { get; set; }

        [JsonProperty("country_code")]
        public string? CountryCode { get; set; }

        [JsonProperty("country_id")]
        public long? CountryId { get; set; }

        /// <summary>
        /// The create_* and write_* pairs record when the record was made or last changed and by
        /// which user. The uid fields hold user record ids, not names.
        /// </summary>
        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("currency_id")]
        public long? CurrencyId { get; set; }

        [JsonProperty("date")]
        public DateTime? Date { get; set; }

        [JsonProperty("date_localization")]
        public DateTime? DateLocalization { get; set; }

        [JsonProperty("department_id")]
        public long? DepartmentId { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("document_count")]
        public int? DocumentCount { get; set; }

        [JsonProperty("document_ids")]
        public long[]? DocumentIds { get; set; }

        [JsonProperty("email")]
        public string? Email { get; set; }

        [JsonProperty("email_formatted")]
        public string? EmailFormatted { get; set; }

        [JsonProperty("email_normalized")]
        public string? EmailNormalized { get; set; }

        [JsonProperty("equipment_count")]
        public int? EquipmentCount { get; set; }

        [JsonProperty("equipment_ids")]
        public long[]? EquipmentIds { get; set; }

        [JsonProperty("function")]
        public string? Function { get; set; }

        [JsonProperty("groups_count")]
        public int? GroupsCount { get; set; }

        [JsonProperty("groups_id")]
        public long[]? GroupsId { get; set; }

        [JsonProperty("has_message")]
        public bool? HasMessage { get; set; }

        /// <summary>
        /// The helpdesk targets are doubles so they can hold fractional values, for example a
        /// rating target of 4.5, which an int field would truncate to 4.
        /// </summary>
        [JsonProperty("helpdesk_target_closed")]
        public double? HelpdeskTargetClosed { get; set; }

        [JsonProperty("helpdesk_target_rating")]
        public double? HelpdeskTargetRating { get; set; }

        [JsonProperty("helpdesk_target_success")]
        public double? HelpdeskTargetSuccess { get; set; }

        [JsonProperty("hr_icon_display")]
        public HrIconDisplayNorvazaResusersOdooEnum? HrIconDisplay { get; set; }

        [JsonProperty("hr_presence_state")]
        public HrPresenceStateNorvazaResusersOdooEnum? HrPresenceState { get; set; }

        /// <summary>
        /// Id is the record's primary key and, like ResUserId, a non-nullable long. An object that
        /// has not yet been created on the server therefore carries 0 here.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("im_status")]
        public string? ImStatus { get; set; }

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

        [JsonProperty("image_medium")]
        public string? ImageMedium { get; set; }

        [JsonProperty("industry_id")]
        public long? IndustryId { get; set; }

        [JsonProperty("is_absent")]
        public bool? IsAbsent { get; set; }

        [JsonProperty("is_address_home_a_company")]
        public bool? IsAddressHomeACompany { get; set; }

        [JsonProperty("is_blacklisted")]
        public bool? IsBlacklisted { get; set; }

        /// <summary>
        /// IsCompany and CompanyType express the same distinction in two forms. Nothing in this
        /// class keeps them in step when only one of them is changed.
        /// </summary>
        [JsonProperty("is_company")]
        public bool? IsCompany { get; set; }

        [JsonProperty("is_published")]
        public bool? IsPublished { get; set; }

        [JsonProperty("job_title")]
        public string? JobTitle { get; set; }

        /// <summary>
        /// Lang and Tz use enums rather than strings, so every language or timezone code the server
        /// may return needs a matching member in those enum types.
        /// </summary>
        [JsonProperty("lang")]
        public LanguageNorvazaResusersOdooEnum? Lang { get; set; }

        [JsonProperty("last_activity")]
        public DateTime? LastActivity { get; set; }

        /// <summary>
        /// Unlike the neighbouring date fields, last_activity_time is kept as a raw string, so any
        /// parsing or comparison is left to the caller.
        /// </summary>
        [JsonProperty("last_activity_time")]
        public string? LastActivityTime { get; set; }

        [JsonProperty("last_check_in")]
        public DateTime? LastCheckIn { get; set; }

        [JsonProperty("last_check_out")]
        public DateTime? LastCheckOut { get; set; }

        [JsonProperty("last_time_entries_checked")]
        public DateTime? LastTimeEntriesChecked { get; set; }

        [JsonProperty("log_ids")]
        public long[]? LogIds { get; set; }

        [JsonProperty("message_attachment_count")]
        public int? MessageAttachmentCount { get; set; }

        [JsonProperty("message_bounce")]
        public int? MessageBounce { get; set; }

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

        [JsonProperty("next_rank_id")]
        public long? NextRankId { get; set; }

        [JsonProperty("notification_type")]
        public NotificationNorvazaResusersOdooEnum? NotificationType { get; set; }

        [JsonProperty("parent_id")]
        public long? ParentId { get; set; }

        [JsonProperty("parent_name")]
        public string? ParentName { get; set; }

        /// <summary>
        /// Each stock property holds the id of a single linked record, not an array, and is null
        /// when no value is set.
        /// </summary>
        [JsonProperty("property_stock_customer")]
        public long? PropertyStockCustomer { get; set; }

        [JsonProperty("property_stock_subcontractor")]
        public long? PropertyStockSubcontractor { get; set; }

        [JsonProperty("property_stock_supplier")]
        public long? PropertyStockSupplier { get; set; }

        [JsonProperty("ref")]
        public string? Ref { get; set; }

        [JsonProperty("self")]
        public long? Self { get; set; }

        [JsonProperty("state_id")]
        public long? StateId { get; set; }

        [JsonProperty("street")]
        public string? Street { get; set; }

        [JsonProperty("street2")]
        public string? Street2 { get; set; }

        [JsonProperty("supplier_rank")]
        public int? SupplierRank { get; set; }

        [JsonProperty("task_count")]
        public int? TaskCount { get; set; }

        [JsonProperty("task_ids")]
        public long[]? TaskIds { get; set; }

        [JsonProperty("ticket_count")]
        public int? TicketCount { get; set; }

        [JsonProperty("timesheet_manager_id")]
        public long? TimesheetManagerId { get; set; }

        /// <summary>
        /// Title holds a record id, not the title text, so showing a readable title needs a
        /// separate lookup of that record.
        /// </summary>
        [JsonProperty("title")]
        public long? Title { get; set; }

        [JsonProperty("type")]
        public AddressTypeNorvazaResusersOdooEnum? Type { get; set; }

        [JsonProperty("tz")]
        public TimezoneNorvazaResusersOdooEnum? Tz { get; set; }

        /// <summary>
        /// tz_offset arrives as text rather than a number, so any arithmetic on it needs parsing
        /// first.
        /// </summary>
        [JsonProperty("tz_offset")]
        public string? TzOffset { get; set; }

        [JsonProperty("work_email")]
        public string? WorkEmail { get; set; }

        [JsonProperty("work_location_id")]
        public long? WorkLocationId { get; set; }

        [JsonProperty("work_phone")]
        public string? WorkPhone { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        /// <summary>
        /// Fields prefixed x_ follow Odoo's naming for custom fields, so they exist only on
        /// databases where those fields were defined.
        /// </summary>
        [JsonProperty("x_asset_type")]
        public AssetTypeNorvazaResusersOdooEnum? XAssetType { get; set; }

        [JsonProperty("x_brand_type")]
        public string? XBrandType { get; set; }

        [JsonProperty("x_category")]
        public PatnerCategoryNorvazaResusersOdooEnum? XCategory { get; set; }

        [JsonProperty("x_concession_id")]
        public long? XConcessionId { get; set; }

        [JsonProperty("x_config_type_id")]
        public long? XConfigTypeId { get; set; }

        /// <summary>
        /// The property bag ids and x_count_properties are separate fields. The count is not
        /// recomputed from this array.
        /// </summary>
        [JsonProperty("x_contact_property_bag_ids")]
        public long[]? XContactPropertyBagIds { get; set; }

        [JsonProperty("x_contact_state")]
        public ContactStatusNorvazaResusersOdooEnum? XContactState { get; set; }

        [JsonProperty("x_count_properties")]
        public int? XCountProperties { get; set; }

        [JsonProperty("x_is_customer_user")]
        public bool? XIsCustomerUser { get; set; }

        [JsonProperty("x_license_plate")]
        public string? XLicensePlate { get; set; }

        [JsonProperty("x_product_link_id")]
        public long? XProductLinkId { get; set; }

        [JsonProperty("x_res_company_code")]
        public string? XResCompanyCode { get; set; }

        [JsonProperty("x_vehicle_type_id")]
        public long? XVehicleTypeId { get; set; }

        [JsonProperty("zip")]
        public string? Zip { get; set; }

        /// <summary>
        /// Odoo computes __last_update from the record's write or create date rather than storing
        /// it as its own column. It sits beside create_date and write_date, and nothing in this
        /// class keeps the three consistent.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
