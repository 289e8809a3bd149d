/*
 * Maps contact.property.bag records, each a tag and a text value stored under a key id for a
 * partner, optionally per company. It also carries __last_update and display_name as Odoo reports
 * them.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("contact.property.bag")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ContactPropertyBagOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// KeyId is non-nullable, so it holds 0 until set, while PartnerId and CompanyId may be
        /// null.
        /// </summary>
        [JsonProperty("key_id")]
        public long KeyId { get; set; }

        [JsonProperty("partner_id")]
        public long? PartnerId { get; set; }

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
    }
}
