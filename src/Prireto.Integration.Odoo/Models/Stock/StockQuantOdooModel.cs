/*
 * Maps one record of the standard Odoo model stock.quant, a stock quantity of a product at a
 * location, to a C# object for the PortaCapena JSON-RPC client, with OdooConverter and
 * JsonProperty attributes fixing the model and field names. Unlike the move models, ProductId,
 * LocationId, ReservedQuantity and InDate are non-nullable as well as Id. A model built in code
 * without setting them holds 0 or DateTime.MinValue, and nothing in this class distinguishes that
 * from a real value.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock
{
    [OdooTableName("stock.quant")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class StockQuantOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("product_id")]
        public long ProductId { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        [JsonProperty("product_uom_id")]
        public long? ProductUomId { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("location_id")]
        public long LocationId { get; set; }

        [JsonProperty("lot_id")]
        public long? LotId { get; set; }

        [JsonProperty("package_id")]
        public long? PackageId { get; set; }

        [JsonProperty("owner_id")]
        public long? OwnerId { get; set; }

        /// <summary>
        /// Quantity, ReservedQuantity and AvailableQuantity are held as given. With Quantity 10 and
        /// ReservedQuantity 4, AvailableQuantity stays whatever was read, or null, because the
        /// class computes nothing from the other two.
        /// </summary>
        [JsonProperty("quantity")]
        public double? Quantity { get; set; }

        [JsonProperty("reserved_quantity")]
        public double ReservedQuantity { get; set; }

        [JsonProperty("available_quantity")]
        public double? AvailableQuantity { get; set; }

        [JsonProperty("in_date")]
        public DateTime InDate { get; set; }

        [JsonProperty("tracking")]
        public TrackingStockQuantOdooEnum? Tracking { get; set; }

        [JsonProperty("on_hand")]
        public bool? OnHand { get; set; }

        [JsonProperty("product_categ_id")]
        public long? ProductCategId { get; set; }

        /// <summary>
        /// InventoryQuantity, InventoryDiffQuantity, InventoryQuantitySet and InventoryDate are
        /// independent fields. Setting one here does not update the others.
        /// </summary>
        [JsonProperty("inventory_quantity")]
        public double? InventoryQuantity { get; set; }

        [JsonProperty("inventory_quantity_auto_apply")]
        public double? InventoryQuantityAutoApply { get; set; }

        [JsonProperty("inventory_diff_quantity")]
        public double? InventoryDiffQuantity { get; set; }

        [JsonProperty("inventory_date")]
        public DateTime? InventoryDate { get; set; }

        [JsonProperty("inventory_quantity_set")]
        public bool? InventoryQuantitySet { get; set; }

        [JsonProperty("is_outdated")]
        public bool? IsOutdated { get; set; }

        [JsonProperty("user_id")]
        public long? UserId { get; set; }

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

        /// <summary>
        /// Value is decimal while every quantity in this class is double. C# has no implicit
        /// conversion between the two, so combining them needs an explicit cast.
        /// </summary>
        [JsonProperty("value")]
        public decimal? Value { get; set; }

        [JsonProperty("currency_id")]
        public long? CurrencyId { get; set; }

        [JsonProperty("accounting_date")]
        public DateTime? AccountingDate { get; set; }

        [JsonProperty("dummy_id")]
        public string? DummyId { get; set; }

        [JsonProperty("is_subcontract")]
        public bool? IsSubcontract { get; set; }

        [JsonProperty("lot_name")]
        public string? LotName { get; set; }

    }
}
