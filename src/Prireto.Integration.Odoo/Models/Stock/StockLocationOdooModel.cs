using Prireto.Common.Core.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock;

/// <summary>
/// Maps "stock.location" records. Each long[] property holds only the ids of the related records,
/// not the records themselves; load those separately by id. Usage is a non-nullable enum, so when
/// the field is not set it keeps the default value 0, which may match no
/// LocationTypeStockLocationOdooEnum member. RemovalStrategyId has its own NullableLongConverter
/// and LastInventoryDate its own IsoDateTimeConverter, unlike the other id and date fields. Check
/// how Odoo sends those two fields before dropping either converter. The string and array
/// properties are declared non-nullable but are never initialized here, so they stay null until the
/// converter fills them; test them for null before use. JsonProperty names must match the Odoo
/// field names exactly. The C# names can change without touching the wire format.
/// </summary>
[OdooTableName("stock.location")]
[JsonConverter(typeof(OdooModelConverter))]
public class StockLocationOdooModel : IOdooModel, IOdooAtributtesModel
{
    /// <summary>
    /// Location Name
    /// </summary>   
    [JsonProperty("name")]
    public string Name { get; set; }

    /// <summary>
    /// Full Location Name
    /// </summary>   
    [JsonProperty("complete_name")]
    public string CompleteName { get; set; }

    /// <summary>
    /// Active
    /// </summary>   
    [JsonProperty("active")]
    public bool? Active { get; set; }

    /// <summary>
    /// Location Type
    /// </summary>   
    [JsonProperty("usage")]
    public LocationTypeStockLocationOdooEnum Usage { get; set; }

    /// <summary>
    /// Parent Location
    /// </summary>   
    [JsonProperty("location_id")]
    public long? LocationId { get; set; }

    /// <summary>
    /// Contains
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("child_ids")]
    public long[] ChildIds { get; set; }

    /// <summary>
    /// Internal locations
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("child_internal_location_ids")]
    public long[] ChildInternalLocationIds { get; set; }

    /// <summary>
    /// Additional Information
    /// </summary>   
    [JsonProperty("comment")]
    public string Comment { get; set; }

    /// <summary>
    /// Corridor (X)
    /// </summary>   
    [JsonProperty("posx")]
    public int? Posx { get; set; }

    /// <summary>
    /// Shelves (Y)
    /// </summary>   
    [JsonProperty("posy")]
    public int? Posy { get; set; }

    /// <summary>
    /// Height (Z)
    /// </summary>   
    [JsonProperty("posz")]
    public int? Posz { get; set; }

    /// <summary>
    /// Parent Path
    /// </summary>   
    [JsonProperty("parent_path")]
    public string ParentPath { get; set; }

    /// <summary>
    /// Company
    /// </summary>   
    [JsonProperty("company_id")]
    public long? CompanyId { get; set; }

    /// <summary>
    /// Is a Scrap Location
    /// </summary>   
    [JsonProperty("scrap_location")]
    public bool? ScrapLocation { get; set; }

    /// <summary>
    /// Is a Return Location
    /// </summary>   
    [JsonProperty("return_location")]
    public bool? ReturnLocation { get; set; }

    /// <summary>
    /// Removal Strategy
    /// </summary>   
    [JsonProperty("removal_strategy_id")]
    [JsonConverter(typeof(NullableLongConverter))]
    public long? RemovalStrategyId { get; set; }

    /// <summary>
    /// Storage Capacity
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("putaway_rule_ids")]
    public long[] PutawayRuleIds { get; set; }

    /// <summary>
    /// Barcode
    /// </summary>   
    [JsonProperty("barcode")]
    public string Barcode { get; set; }

    /// <summary>
    /// Quants
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("quant_ids")]
    public long[] QuantIds { get; set; }

    /// <summary>
    /// Inventory Frequency (Days)
    /// </summary>   
    [JsonProperty("cyclic_inventory_frequency")]
    public int? CyclicInventoryFrequency { get; set; }

    /// <summary>
    /// Last Effective Inventory
    /// </summary>   
    [JsonProperty("last_inventory_date")]
    [JsonConverter(typeof(IsoDateTimeConverter))]
    public DateTime? LastInventoryDate { get; set; }

    /// <summary>
    /// Next Expected Inventory
    /// </summary>   
    [JsonProperty("next_inventory_date")]
    public DateTime? NextInventoryDate { get; set; }

    /// <summary>
    /// Views
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("warehouse_view_ids")]
    public long[] WarehouseViewIds { get; set; }

    /// <summary>
    /// Warehouse
    /// </summary>   
    [JsonProperty("warehouse_id")]
    public long? WarehouseId { get; set; }

    /// <summary>
    /// Storage Category
    /// </summary>   
    [JsonProperty("storage_category_id")]
    public long? StorageCategoryId { get; set; }

    /// <summary>
    /// Moves to this location
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("outgoing_move_line_ids")]
    public long[] OutgoingMoveLineIds { get; set; }

    /// <summary>
    /// Moves to this location
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("incoming_move_line_ids")]
    public long[] IncomingMoveLineIds { get; set; }

    /// <summary>
    /// Net Weight
    /// </summary>   
    [JsonProperty("net_weight")]
    public double? NetWeight { get; set; }

    /// <summary>
    /// Forecasted Weight
    /// </summary>   
    [JsonProperty("forecast_weight")]
    public double? ForecastWeight { get; set; }

    /// <summary>
    /// ID
    /// </summary>   
    [JsonProperty("id")]
    public long Id { get; set; }

    /// <summary>
    /// Last Modified on
    /// </summary>   
    [JsonProperty("__last_update")]
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Display Name
    /// </summary>   
    [JsonProperty("display_name")]
    public string DisplayName { get; set; }

    /// <summary>
    /// Created by
    /// </summary>   
    [JsonProperty("create_uid")]
    public long? CreateUid { get; set; }

    /// <summary>
    /// Created on
    /// </summary>   
    [JsonProperty("create_date")]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Last Updated by
    /// </summary>   
    [JsonProperty("write_uid")]
    public long? WriteUid { get; set; }

    /// <summary>
    /// Last Updated on
    /// </summary>   
    [JsonProperty("write_date")]
    public DateTime? WriteDate { get; set; }

    /// <summary>
    /// Stock Input Account
    /// </summary>   
    [JsonProperty("valuation_in_account_id")]
    public long? ValuationInAccountId { get; set; }

    /// <summary>
    /// Stock Output Account
    /// </summary>   
    [JsonProperty("valuation_out_account_id")]
    public long? ValuationOutAccountId { get; set; }
}
