/*
 * Maps account.analytic.account records to the id, the name and the company id, each read and
 * written under the Odoo field name given in its JsonProperty attribute.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.AnalyticAccount
{
    [OdooTableName("account.analytic.account")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class AccountAnalyticAccountOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
