/*
 * Maps product.template records to just the name and the id. product.product and mrp.bom refer to
 * a template by this id through product_tmpl_id.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Product
{
    [OdooTableName("product.template")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProductTemplateOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
