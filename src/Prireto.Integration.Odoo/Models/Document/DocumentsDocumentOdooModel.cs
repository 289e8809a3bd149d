/*
 * Maps documents.document records with the same six fields as OdooSyncDocument plus Id, so an
 * upload request can be copied over field for field.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Document
{
    [OdooTableName("documents.document")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class DocumentsDocumentOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("datas")]
        public string? Datas { get; set; }

        [JsonProperty("folder_id")]
        public long? FolderId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// res_model and res_id together name the record the document is linked to, and tag_ids is
        /// held as an array of tag ids.
        /// </summary>
        [JsonProperty("res_id")]
        public long? ResId { get; set; }

        [JsonProperty("res_model")]
        public string? ResModel { get; set; }

        [JsonProperty("tag_ids")]
        public long[]? TagIds { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
