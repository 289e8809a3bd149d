/*
 * Maps mrp.eco.stage records to the name, sequence, id and display name. The sequence is nullable,
 * so null means it was not read, and Id defaults to 0.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("mrp.eco.stage")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class MrpEcoStageOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }
    }
}
