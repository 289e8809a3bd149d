/*
 * Binds records of Odoo's documents.tag model, keeping only the record id; OdooModelConverter does
 * the JSON conversion through the id JsonProperty.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Tag
{
    [OdooTableName("documents.tag")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class DocumentsTagOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
