/*
 * Maps product.property.bag records. Each pairs a key id with a tag and a text value for one
 * product, optionally tied to a template and to a bill of materials and its version.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("product.property.bag")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProductPropertyBagOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// BomId and BomVersion are both nullable, so a value can exist for a product without any
        /// bill of materials.
        /// </summary>
        [JsonProperty("bom_id")]
        public long? BomId { get; set; }

        [JsonProperty("bom_version")]
        public int? BomVersion { get; set; }

        /// <summary>
        /// CompanyId is non-nullable here, while the contact and lot bag models keep company_id
        /// nullable, so an unset company is 0.
        /// </summary>
        [JsonProperty("company_id")]
        public long CompanyId { get; set; }

        /// <summary>
        /// KeyId and ProductId are non-nullable, so 0 in either means it was never set.
        /// </summary>
        [JsonProperty("key_id")]
        public long KeyId { get; set; }

        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        [JsonProperty("tag")]
        public string? Tag { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }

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
