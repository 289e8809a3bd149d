/*
 * Maps one record of the Odoo model norvaza.stock.move.line to a C# object that the PortaCapena
 * JSON-RPC client exchanges with Odoo. The OdooTableName attribute names the remote model.
 * OdooModelConverter handles the JSON for the whole object. Each JsonProperty fixes the Odoo field
 * a property maps to, so a C# property can be renamed without changing that field, but editing the
 * JsonProperty string points the property at a different field. Every property except Id is
 * nullable, so a field that was never set stays null instead of taking a type default.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock
{
    /// <summary>
    /// The string must match the Odoo model name exactly, and it is the only thing here that ties
    /// this class to norvaza.stock.move.line.
    /// </summary>
    [OdooTableName("norvaza.stock.move.line")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaStockMoveLineOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// move_line_id is a field of its own on this model, separate from the record key held in
        /// Id, so the two numbers need not be equal and should not be swapped for each other.
        /// </summary>
        [JsonProperty("move_line_id")]
        public long? MoveLineId { get; set; }

        [JsonProperty("carrier_id")]
        public long? CarrierId { get; set; }

        /// <summary>
        /// Fields ending in _ids are held as arrays of record ids, while single _id fields are one
        /// nullable long. A null array and an empty array are different values, so code reading
        /// these must handle both.
        /// </summary>
        [JsonProperty("check_ids")]
        public long[]? CheckIds { get; set; }

        /// <summary>
        /// CheckState, PickingCode, State and Tracking are typed as enums rather than strings, so
        /// code compares them against enum members instead of raw Odoo selection text.
        /// </summary>
        [JsonProperty("check_state")]
        public CheckStateNorvazaStockMoveLineOdooEnum? CheckState { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("consume_line_ids")]
        public long[]? ConsumeLineIds { get; set; }

        /// <summary>
        /// Timestamps are DateTime?, so an unset date reads as null and is not confused with
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("date")]
        public DateTime? Date { get; set; }

        [JsonProperty("description_bom_line")]
        public string? DescriptionBomLine { get; set; }

        [JsonProperty("description_picking")]
        public string? DescriptionPicking { get; set; }

        [JsonProperty("destination_country_code")]
        public string? DestinationCountryCode { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("dummy_id")]
        public string? DummyId { get; set; }

        [JsonProperty("is_initial_demand_editable")]
        public bool? IsInitialDemandEditable { get; set; }

        [JsonProperty("is_inventory")]
        public bool? IsInventory { get; set; }

        [JsonProperty("is_locked")]
        public bool? IsLocked { get; set; }

        [JsonProperty("is_subcontract_stock_barcode")]
        public bool? IsSubcontractStockBarcode { get; set; }

        [JsonProperty("location_dest_id")]
        public long? LocationDestId { get; set; }

        [JsonProperty("location_id")]
        public long? LocationId { get; set; }

        [JsonProperty("location_processed")]
        public bool? LocationProcessed { get; set; }

        [JsonProperty("lot_id")]
        public long? LotId { get; set; }

        [JsonProperty("lot_name")]
        public string? LotName { get; set; }

        [JsonProperty("lots_visible")]
        public bool? LotsVisible { get; set; }

        [JsonProperty("move_id")]
        public long? MoveId { get; set; }

        [JsonProperty("origin")]
        public string? Origin { get; set; }

        [JsonProperty("owner_id")]
        public long? OwnerId { get; set; }

        [JsonProperty("package_id")]
        public long? PackageId { get; set; }

        [JsonProperty("package_level_id")]
        public long? PackageLevelId { get; set; }

        [JsonProperty("picking_code")]
        public TypeOfOperationNorvazaStockMoveLineOdooEnum? PickingCode { get; set; }

        [JsonProperty("picking_id")]
        public long? PickingId { get; set; }

        [JsonProperty("picking_location_dest_id")]
        public long? PickingLocationDestId { get; set; }

        [JsonProperty("picking_location_id")]
        public long? PickingLocationId { get; set; }

        [JsonProperty("picking_partner_id")]
        public long? PickingPartnerId { get; set; }

        [JsonProperty("picking_type_entire_packs")]
        public bool? PickingTypeEntirePacks { get; set; }

        [JsonProperty("picking_type_id")]
        public long? PickingTypeId { get; set; }

        [JsonProperty("picking_type_use_create_lots")]
        public bool? PickingTypeUseCreateLots { get; set; }

        [JsonProperty("picking_type_use_existing_lots")]
        public bool? PickingTypeUseExistingLots { get; set; }

        [JsonProperty("produce_line_ids")]
        public long[]? ProduceLineIds { get; set; }

        [JsonProperty("product_barcode")]
        public string? ProductBarcode { get; set; }

        [JsonProperty("product_id")]
        public long? ProductId { get; set; }

        /// <summary>
        /// ProductQty, ProductUomQty and QtyDone come from three separate fields. The class holds
        /// each as read and never derives one from another, so none of them is kept in step with
        /// the others or with ProductUomId.
        /// </summary>
        [JsonProperty("product_qty")]
        public double? ProductQty { get; set; }

        [JsonProperty("product_stock_quant_ids")]
        public long[]? ProductStockQuantIds { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        [JsonProperty("product_uom_id")]
        public long? ProductUomId { get; set; }

        [JsonProperty("product_uom_qty")]
        public double? ProductUomQty { get; set; }

        [JsonProperty("production_id")]
        public long? ProductionId { get; set; }

        [JsonProperty("qty_done")]
        public double? QtyDone { get; set; }

        [JsonProperty("reference")]
        public string? Reference { get; set; }

        [JsonProperty("result_package_id")]
        public long? ResultPackageId { get; set; }

        [JsonProperty("state")]
        public StatusNorvazaStockMoveLineOdooEnum? State { get; set; }

        [JsonProperty("tracking")]
        public TrackingNorvazaStockMoveLineOdooEnum? Tracking { get; set; }

        [JsonProperty("workorder_id")]
        public long? WorkorderId { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        /// <summary>
        /// Id is the only non-nullable property in this class, so a model built in code starts with
        /// Id 0 until it is assigned or filled from Odoo.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The Odoo field name starts with a double underscore, so this is the one place where the
        /// JSON name and the C# name differ by more than casing and underscores.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
