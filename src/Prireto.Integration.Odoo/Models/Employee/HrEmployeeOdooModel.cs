/*
 * Maps hr.employee records to the id alone, so an instance carries a reference to an employee and
 * no other field.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Employee
{
    [OdooTableName("hr.employee")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class HrEmployeeOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
