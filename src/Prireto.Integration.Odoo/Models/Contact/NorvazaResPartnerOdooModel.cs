/*
 * Describes rows of the Odoo model norvaza.res.partner, binding each property to the field key in
 * its JsonProperty. Every field but Id is nullable and stays null until set, while Id reads 0.
 * Related records are held as bare long ids, CategoryId as an id array, and selection fields as
 * enum types whose EnumMember strings are the Odoo keys.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Contact
{
    [OdooTableName("norvaza.res.partner")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaResPartnerOdooModel : IOdooModel, IOdooAtributtesModel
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

        [JsonProperty("comment")]
        public string? Comment { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("company_name")]
        public string? CompanyName { get; set; }

        [JsonProperty("country_code")]
        public string? CountryCode { get; set; }

        [JsonProperty("is_company")]
        public bool? IsCompany { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("parent_id")]
        public long? ParentId { get; set; }

        [JsonProperty("res_partner_id")]
        public long? ResPartnerId { get; set; }

        [JsonProperty("self")]
        public long? Self { get; set; }

        [JsonProperty("title")]
        public long? Title { get; set; }

        /// <summary>
        /// Nullable here, unlike the same field on ResPartnerOdooModel, so an unset asset type is
        /// null rather than 0.
        /// </summary>
        [JsonProperty("x_asset_type")]
        public AssetTypeNorvazaResPartnerOdooEnum? XAssetType { get; set; }

        [JsonProperty("x_brand_type")]
        public string? XBrandType { get; set; }

        [JsonProperty("x_category")]
        public PatnerCategoryNorvazaResPartnerOdooEnum? XCategory { get; set; }

        [JsonProperty("x_concession_id")]
        public long? XConcessionId { get; set; }

        [JsonProperty("x_config_type_id")]
        public long? XConfigTypeId { get; set; }

        /// <summary>
        /// Also nullable, unlike ResPartnerOdooModel.XContactState; the wire key stop stands for
        /// OutOfService.
        /// </summary>
        [JsonProperty("x_contact_state")]
        public ContactStatusNorvazaResPartnerOdooEnum? XContactState { get; set; }

        [JsonProperty("x_license_plate")]
        public string? XLicensePlate { get; set; }

        [JsonProperty("x_product_link_id")]
        public long? XProductLinkId { get; set; }

        [JsonProperty("x_res_company_code")]
        public string? XResCompanyCode { get; set; }

        [JsonProperty("x_vehicle_type_id")]
        public long? XVehicleTypeId { get; set; }

        /// <summary>
        /// The only non-nullable field here, so a record never filled in shows 0 rather than null.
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
