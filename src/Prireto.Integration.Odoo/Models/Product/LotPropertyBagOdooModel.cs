/*
 * Maps lot.property.bag records. Each holds a tag and a text value under a key id for one lot,
 * with the product and the company as optional ids, plus Odoo's automatic audit fields.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("lot.property.bag")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class LotPropertyBagOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        /// <summary>
        /// KeyId and LotId are non-nullable, so both read 0 until set, whereas ProductId may be
        /// null.
        /// </summary>
        [JsonProperty("key_id")]
        public long KeyId { get; set; }

        [JsonProperty("lot_id")]
        public long LotId { get; set; }

        [JsonProperty("product_id")]
        public long? ProductId { get; set; }

        [JsonProperty("tag")]
        public string? Tag { get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// This field and the ones down to write_date are filled in by Odoo itself when a record is
        /// created or written.
        /// </summary>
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
