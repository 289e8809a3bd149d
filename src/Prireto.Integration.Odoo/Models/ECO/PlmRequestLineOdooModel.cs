using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using System;

namespace Prireto.Integration.Odoo.Models.ECO
{
	/// <summary>
	/// PLM Request Line Odoo Model
	/// </summary>
	[OdooTableName("plm.request.line")]
	[JsonConverter(typeof(OdooModelConverter))]
	public class PlmRequestLineOdooModel : IOdooModel, IOdooAtributtesModel
	{
		/// <summary>
		/// Gets or sets the plm request id.
		/// </summary>
		/// <value>
		/// Eco.
		/// </value>
		[JsonProperty("plm_request_id")]
		public Int64 PlmRequestId { get; set; }
		/// <summary>
		/// Gets or sets the product tmpl id.
		/// </summary>
		/// <value>
		/// Product.
		/// </value>
		[JsonProperty("product_tmpl_id")]
		public Int64 ProductTmplId { get; set; }
		/// <summary>
		/// Gets or sets the bom id.
		/// </summary>
		/// <value>
		/// Bill of Material.
		/// </value>
		[JsonProperty("bom_id")]
		public Int64 BomId { get; set; }
		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		/// <value>
		/// Version.
		/// </value>
		[JsonProperty("version")]
		public Int32? Version { get; set; }
		/// <summary>
		/// Gets or sets the eco id.
		/// </summary>
		/// <value>
		/// Eco.
		/// </value>
		[JsonProperty("eco_id")]
		public Int64? EcoId { get; set; }
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// ID.
		/// </value>
		[JsonProperty("id")]
		public Int64 Id { get; set; }
		/// <summary>
		/// Gets or sets the last update.
		/// </summary>
		/// <value>
		/// Last Modified on.
		/// </value>
		[JsonProperty("__last_update")]
		public DateTime? LastUpdate { get; set; }
		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>
		/// Display Name.
		/// </value>
		[JsonProperty("display_name")]
		public String DisplayName { get; set; }
		/// <summary>
		/// Gets or sets the create uid.
		/// </summary>
		/// <value>
		/// Created by.
		/// </value>
		[JsonProperty("create_uid")]
		public Int64? CreateUid { get; set; }
		/// <summary>
		/// Gets or sets the create date.
		/// </summary>
		/// <value>
		/// Created on.
		/// </value>
		[JsonProperty("create_date")]
		public DateTime? CreateDate { get; set; }
		/// <summary>
		/// Gets or sets the write uid.
		/// </summary>
		/// <value>
		/// Last Updated by.
		/// </value>
		[JsonProperty("write_uid")]
		public Int64? WriteUid { get; set; }
		/// <summary>
		/// Gets or sets the write date.
		/// </summary>
		/// <value>
		/// Last Updated on.
		/// </value>
		[JsonProperty("write_date")]
		public DateTime? WriteDate { get; set; }
	}
}
