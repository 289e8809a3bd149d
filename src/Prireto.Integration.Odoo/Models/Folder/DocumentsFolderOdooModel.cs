/*
 * Maps documents.folder records to the id alone, which is the value that folder_id on
 * documents.document holds.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Folder
{
    [OdooTableName("documents.folder")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class DocumentsFolderOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
