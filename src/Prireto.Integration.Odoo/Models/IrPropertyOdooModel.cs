/*
 * Maps ir.property records, which store a value for a named field of a given record and company,
 * either as text or as a reference.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models
{
    [OdooTableName("ir.property")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class IrPropertyOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("fields_id")]
        public long? FieldsId { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// res_id is typed as string here, unlike the numeric res_id of documents.document, and
        /// value_reference is a string as well.
        /// </summary>
        [JsonProperty("res_id")]
        public string? ResId { get; set; }

        [JsonProperty("type")]
        public TypeIrPropertyOdooEnum? Type { get; set; }

        [JsonProperty("value_reference")]
        public string? ValueReference { get; set; }

        [JsonProperty("value_text")]
        public string? ValueText { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
