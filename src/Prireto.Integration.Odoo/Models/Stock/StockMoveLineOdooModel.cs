using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock;

[OdooTableName("stock.move.line")]
[JsonConverter(typeof(OdooModelConverter))]
public class StockMoveLineOdooModel : IOdooModel, IOdooAtributtesModel
{
    /// <summary>
    /// Barcode scanned
    /// </summary>   
    [JsonProperty("_barcode_scanned")]
    public string BarcodeScanned { get; set; }

    /// <summary>
    /// Transfer
    /// </summary>   
    [JsonProperty("picking_id")]
    public long? PickingId { get; set; }

    /// <summary>
    /// Stock Move
    /// </summary>   
    [JsonProperty("move_id")]
    public long? MoveId { get; set; }

    /// <summary>
    /// Company
    /// </summary>   
    [JsonProperty("company_id")]
    public long CompanyId { get; set; }

    /// <summary>
    /// Product
    /// </summary>   
    [JsonProperty("product_id")]
    public long? ProductId { get; set; }

    /// <summary>
    /// Unit of Measure
    /// </summary>   
    [JsonProperty("product_uom_id")]
    public long ProductUomId { get; set; }

    /// <summary>
    /// UoM Category
    /// </summary>   
    [JsonProperty("product_uom_category_id")]
    public long? ProductUomCategoryId { get; set; }

    /// <summary>
    /// Real Reserved Quantity
    /// </summary>   
    [JsonProperty("product_qty")]
    public double? ProductQty { get; set; }

    /// <summary>
    /// Reserved
    /// </summary>   
    [JsonProperty("product_uom_qty")]
    public double ProductUomQty { get; set; }

    /// <summary>
    /// Done
    /// </summary>   
    [JsonProperty("qty_done")]
    public double? QtyDone { get; set; }

    /// <summary>
    /// From Package
    /// </summary>   
    [JsonProperty("package_id")]
    public long? PackageId { get; set; }

    /// <summary>
    /// From Package Level
    /// </summary>   
    [JsonProperty("package_level_id")]
    public long? PackageLevelId { get; set; }

    /// <summary>
    /// Lot/Serial Number
    /// </summary>   
    [JsonProperty("lot_id")]
    public long? LotId { get; set; }

    /// <summary>
    /// Lot Name
    /// </summary>   
    [JsonProperty("lot_name")]
    public string LotName { get; set; }

    /// <summary>
    /// To Package
    /// </summary>   
    [JsonProperty("result_package_id")]
    public long? ResultPackageId { get; set; }

    /// <summary>
    /// Date
    /// </summary>   
    [JsonProperty("date")]
    public DateTime Date { get; set; }

    /// <summary>
    /// Owner
    /// </summary>   
    [JsonProperty("owner_id")]
    public long? OwnerId { get; set; }

    /// <summary>
    /// From
    /// </summary>   
    [JsonProperty("location_id")]
    public long LocationId { get; set; }

    /// <summary>
    /// To
    /// </summary>   
    [JsonProperty("location_dest_id")]
    public long LocationDestId { get; set; }

    /// <summary>
    /// Has Lots
    /// </summary>   
    [JsonProperty("lots_visible")]
    public bool? LotsVisible { get; set; }

    /// <summary>
    /// Transfer Destination Address
    /// </summary>   
    [JsonProperty("picking_partner_id")]
    public long? PickingPartnerId { get; set; }

    /// <summary>
    /// Operation Type
    /// </summary>   
    [JsonProperty("picking_code")]
    public TypeOfOperationStockMoveLineOdooEnum? PickingCode { get; set; }

    /// <summary>
    /// Operation Type
    /// </summary>   
    [JsonProperty("picking_type_id")]
    public long? PickingTypeId { get; set; }

    /// <summary>
    /// Use create lots
    /// </summary>   
    [JsonProperty("picking_type_use_create_lots")]
    public bool? PickingTypeUseCreateLots { get; set; }

    /// <summary>
    /// Use existing lots
    /// </summary>   
    [JsonProperty("picking_type_use_existing_lots")]
    public bool? PickingTypeUseExistingLots { get; set; }

    /// <summary>
    /// As entire packs
    /// </summary>   
    [JsonProperty("picking_type_entire_packs")]
    public bool? PickingTypeEntirePacks { get; set; }

    /// <summary>
    /// State
    /// </summary>   
    [JsonProperty("state")]
    public StatusStockMoveLineOdooEnum? State { get; set; }

    /// <summary>
    /// Initial Demand Editable
    /// </summary>   
    [JsonProperty("is_initial_demand_editable")]
    public bool? IsInitialDemandEditable { get; set; }

    /// <summary>
    /// Inventory
    /// </summary>   
    [JsonProperty("is_inventory")]
    public bool? IsInventory { get; set; }

    /// <summary>
    /// Locked
    /// </summary>   
    [JsonProperty("is_locked")]
    public bool? IsLocked { get; set; }

    /// <summary>
    /// Consumed Quants
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("consume_line_ids")]
    public long[] ConsumeLineIds { get; set; }

    /// <summary>
    /// Produced Quants
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("produce_line_ids")]
    public long[] ProduceLineIds { get; set; }

    /// <summary>
    /// Reference
    /// </summary>   
    [JsonProperty("reference")]
    public string Reference { get; set; }

    /// <summary>
    /// Tracking
    /// </summary>   
    [JsonProperty("tracking")]
    public TrackingStockMoveLineOdooEnum? Tracking { get; set; }

    /// <summary>
    /// Source Document
    /// </summary>   
    [JsonProperty("origin")]
    public string Origin { get; set; }

    /// <summary>
    /// Description of Picking
    /// </summary>   
    [JsonProperty("description_picking")]
    public string DescriptionPicking { get; set; }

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
    /// Work Order
    /// </summary>   
    [JsonProperty("workorder_id")]
    public long? WorkorderId { get; set; }

    /// <summary>
    /// Production Order
    /// </summary>   
    [JsonProperty("production_id")]
    public long? ProductionId { get; set; }

    /// <summary>
    /// Component
    /// </summary>   
    [JsonProperty("description_bom_line")]
    public string DescriptionBomLine { get; set; }

    /// <summary>
    /// Product Barcode
    /// </summary>   
    [JsonProperty("product_barcode")]
    public string ProductBarcode { get; set; }

    /// <summary>
    /// Processed
    /// </summary>   
    [JsonProperty("location_processed")]
    public bool? LocationProcessed { get; set; }

    /// <summary>
    /// Dummy ID
    /// </summary>   
    [JsonProperty("dummy_id")]
    public string DummyId { get; set; }

    /// <summary>
    /// Source Location
    /// </summary>   
    [JsonProperty("picking_location_id")]
    public long? PickingLocationId { get; set; }

    /// <summary>
    /// Dest. Location
    /// </summary>   
    [JsonProperty("picking_location_dest_id")]
    public long? PickingLocationDestId { get; set; }

    /// <summary>
    /// Quant
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("product_stock_quant_ids")]
    public long[] ProductStockQuantIds { get; set; }

    /// <summary>
    /// Quality Checks
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("check_ids")]
    public long[] CheckIds { get; set; }

    /// <summary>
    /// Quality Check State
    /// </summary>   
    [JsonProperty("check_state")]
    public CheckStateStockMoveLineOdooEnum? CheckState { get; set; }

    /// <summary>
    /// Is subcontract stock barcode?
    /// </summary>   
    [JsonProperty("is_subcontract_stock_barcode")]
    public bool? IsSubcontractStockBarcode { get; set; }

    /// <summary>
    /// Sale Price
    /// </summary>   
    [JsonProperty("sale_price")]
    public double? SalePrice { get; set; }

    /// <summary>
    /// Destination Country Code
    /// </summary>   
    [JsonProperty("destination_country_code")]
    public string DestinationCountryCode { get; set; }

    /// <summary>
    /// Carrier
    /// </summary>   
    [JsonProperty("carrier_id")]
    public long? CarrierId { get; set; }
}
