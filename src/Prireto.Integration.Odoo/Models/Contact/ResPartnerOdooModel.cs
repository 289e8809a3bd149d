/*
 * Describes rows of the Odoo model res.partner, binding each property to the Odoo field key in its
 * JsonProperty. Most fields are nullable and stay null until set; Id, XAssetType and XContactState
 * are value types that start at 0 instead. Related records are held as bare long ids, CategoryId
 * as an id array, and selection fields as enums whose EnumMember strings are the Odoo keys.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Contact
{
    [OdooTableName("res.partner")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ResPartnerOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("barcode")]
        public string? Barcode { get; set; }

        /// <summary>
        /// An id array, where every other relation field here holds a single id.
        /// </summary>
        [JsonProperty("category_id")]
        public long[]? CategoryId { get; set; }

        [JsonProperty("city")]
        public string? City { get; set; }

        [JsonProperty("comment")]
        public string? Comment { get; set; }

        [JsonProperty("commercial_partner_id")]
        public long? CommercialPartnerId { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("company_name")]
        public string? CompanyName { get; set; }

        [JsonProperty("contact_address_complete")]
        public string? ContactAddressComplete { get; set; }

        [JsonProperty("country_code")]
        public string? CountryCode { get; set; }

        [JsonProperty("country_id")]
        public long? CountryId { get; set; }

        [JsonProperty("is_company")]
        public bool? IsCompany { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("parent_id")]
        public long? ParentId { get; set; }

        [JsonProperty("partner_share")]
        public bool? PartnerShare { get; set; }

        [JsonProperty("self")]
        public long? Self { get; set; }

        [JsonProperty("state_id")]
        public long? StateId { get; set; }

        [JsonProperty("street")]
        public string? Street { get; set; }

        [JsonProperty("street2")]
        public string? Street2 { get; set; }

        [JsonProperty("title")]
        public long? Title { get; set; }

        /// <summary>
        /// Null when unset; a key outside the five in AddressTypeResPartnerOdooEnum has no member
        /// to take.
        /// </summary>
        [JsonProperty("type")]
        public AddressTypeResPartnerOdooEnum? Type { get; set; }

        /// <summary>
        /// A plain string, so any time-zone name fits here, unlike TimezoneNorvazaResusersOdooEnum,
        /// which maps only UTC.
        /// </summary>
        [JsonProperty("tz")]
        public string? Tz { get; set; }

        /// <summary>
        /// Not nullable: before being set it holds 0, which is no member of
        /// AssetTypeResPartnerOdooEnum, so 0 rather than null marks a missing value here.
        /// </summary>
        [JsonProperty("x_asset_type")]
        public AssetTypeResPartnerOdooEnum XAssetType { get; set; }

        [JsonProperty("x_brand_type")]
        public string? XBrandType { get; set; }

        [JsonProperty("x_category")]
        public PatnerCategoryResPartnerOdooEnum? XCategory { get; set; }

        [JsonProperty("x_concession_id")]
        public long? XConcessionId { get; set; }

        [JsonProperty("x_config_type_id")]
        public long? XConfigTypeId { get; set; }

        /// <summary>
        /// Not nullable either: an unset state is 0, outside the 1 to 5 of
        /// ContactStatusResPartnerOdooEnum, while NorvazaResPartnerOdooModel keeps the same field
        /// nullable.
        /// </summary>
        [JsonProperty("x_contact_state")]
        public ContactStatusResPartnerOdooEnum XContactState { get; set; }

        [JsonProperty("x_license_plate")]
        public string? XLicensePlate { get; set; }

        [JsonProperty("x_product_link_id")]
        public long? XProductLinkId { get; set; }

        [JsonProperty("x_vehicle_type_id")]
        public long? XVehicleTypeId { get; set; }

        [JsonProperty("zip")]
        public string? Zip { get; set; }

        /// <summary>
        /// The record id; 0 until set, while the timestamps and user ids below are null until set.
        /// </summary>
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
