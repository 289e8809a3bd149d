/*
 * Maps product.category records, which form a tree through parent_id, along with Odoo's audit
 * fields and one custom boolean.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("product.category")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProductCategoryOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("complete_name")]
        public string? CompleteName { get; set; }

        [JsonProperty("parent_id")]
        public long? ParentId { get; set; }

        /// <summary>
        /// Odoo keeps this as the chain of ancestor ids ending with the record's own id. For
        /// example, category 12 under 5 under 1 has "1/5/12/", so a prefix match finds all of its
        /// descendants.
        /// </summary>
        [JsonProperty("parent_path")]
        public string? ParentPath { get; set; }

        [JsonProperty("product_count")]
        public int? ProductCount { get; set; }

        /// <summary>
        /// A custom x_ field that is a nullable bool, so null separates a value that was not read
        /// from false.
        /// </summary>
        [JsonProperty("x_does_connect")]
        public bool? XDoesConnect { get; set; }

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
