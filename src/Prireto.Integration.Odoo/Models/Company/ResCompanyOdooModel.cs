/*
 * Describes rows of the Odoo model res.company: OdooTableName names the model, and each
 * JsonProperty gives the Odoo field key its property binds. Only Id is not nullable, so it reads 0
 * until set while the rest stay null.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Company
{
    [OdooTableName("res.company")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ResCompanyOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }
    }
}
