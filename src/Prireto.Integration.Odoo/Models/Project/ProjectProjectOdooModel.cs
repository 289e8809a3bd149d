/*
 * Binds a record of Odoo's project.project model, named by OdooTableName, to typed properties;
 * each JsonProperty gives the Odoo field name, and OdooModelConverter converts the record's JSON
 * as a whole.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Project
{
    [OdooTableName("project.project")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProjectProjectOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("analytic_account_id")]
        public long? AnalyticAccountId { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
