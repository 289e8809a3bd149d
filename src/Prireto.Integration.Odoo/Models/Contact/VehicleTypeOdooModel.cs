/*
 * Maps records of the Odoo vehicle.type model to a typed object whose JsonProperty names pick the
 * Odoo fields, with reading and writing handled by the client's model converter. XGeneralImage
 * carries image data as text.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Contact
{
    [OdooTableName("vehicle.type")]
    [JsonConverter(typeof(PortaCapena.OdooJsonRpcClient.Converters.OdooModelConverter))]
    public class VehicleTypeOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("x_general_image")]
        public string? XGeneralImage { get; set; }

        /// <summary>
        /// Id is a non-nullable long, so an object not yet created on the server carries 0.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }
    }
}
