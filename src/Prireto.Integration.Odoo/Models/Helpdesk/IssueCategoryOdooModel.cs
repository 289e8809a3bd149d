/*
 * Maps issue.category records to the id, the full name in complete_name, and the __last_update and
 * create_date timestamps that Odoo maintains. The nullable timestamps stay null when not read.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Helpdesk
{
    [OdooTableName("issue.category")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class IssueCategoryOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("complete_name")]
        public string? CompleteName { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }
    }
}
