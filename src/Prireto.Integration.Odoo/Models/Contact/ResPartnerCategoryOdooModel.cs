/*
 * Describes rows of the Odoo model res.partner.category by their id alone; Id is a non-nullable
 * long, so it reads 0 until set.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Contact
{
    [OdooTableName("res.partner.category")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ResPartnerCategoryOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
