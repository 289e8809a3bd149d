/*
 * Maps one record of the Odoo model norvaza.stock.move to a C# object for the PortaCapena JSON-RPC
 * client. OdooTableName selects the remote model, OdooModelConverter handles the object's JSON,
 * and each JsonProperty fixes the Odoo field a property maps to. Apart from Id, every property is
 * nullable, so fields that were not set stay null. Links to other records are kept only as ids,
 * never as nested objects, so following a link means a further read of the target model.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Stock
{
    /// <summary>
    /// The model name string must match Odoo exactly, and it is the only thing in this class that
    /// binds it to norvaza.stock.move.
    /// </summary>
    [OdooTableName("norvaza.stock.move")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class NorvazaStockMoveOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// stock_move_id is a field of its own, distinct from the record key in Id, so code must
        /// not use one in place of the other.
        /// </summary>
        [JsonProperty("stock_move_id")]
        public long? StockMoveId { get; set; }

        /// <summary>
        /// Every _ids field is a long[]? of record ids. null and an empty array are distinct
        /// values, so callers iterating these arrays need a null check first.
        /// </summary>
        [JsonProperty("account_move_ids")]
        public long[]? AccountMoveIds { get; set; }

        [JsonProperty("additional")]
        public bool? Additional { get; set; }

        [JsonProperty("allowed_operation_ids")]
        public long[]? AllowedOperationIds { get; set; }

        /// <summary>
        /// Availability, ReservedAvailability, ProductQtyAvailable and ProductVirtualAvailable are
        /// four independent doubles. The class calculates none of them and does not keep them
        /// consistent with each other.
        /// </summary>
        [JsonProperty("availability")]
        public double? Availability { get; set; }

        [JsonProperty("byproduct_id")]
        public long? ByproductId { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("consume_unbuild_id")]
        public long? ConsumeUnbuildId { get; set; }

        /// <summary>
        /// CostShare and PriceUnit are double, not decimal, so arithmetic on them follows binary
        /// floating-point rounding.
        /// </summary>
        [JsonProperty("cost_share")]
        public double? CostShare { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("date")]
        public DateTime? Date { get; set; }

        [JsonProperty("date_deadline")]
        public DateTime? DateDeadline { get; set; }

        [JsonProperty("delay_alert_date")]
        public DateTime? DelayAlertDate { get; set; }

        [JsonProperty("description_bom_line")]
        public string? DescriptionBomLine { get; set; }

        [JsonProperty("description_picking")]
        public string? DescriptionPicking { get; set; }

        [JsonProperty("display_assign_serial")]
        public bool? DisplayAssignSerial { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("from_immediate_transfer")]
        public bool? FromImmediateTransfer { get; set; }

        [JsonProperty("group_id")]
        public long? GroupId { get; set; }

        /// <summary>
        /// Despite the has_ prefix, HasTracking is an enum and not a bool, so a truth test must
        /// compare it against enum members.
        /// </summary>
        [JsonProperty("has_tracking")]
        public ProductWithTrackingNorvazaStockMoveOdooEnum? HasTracking { get; set; }

        [JsonProperty("is_done")]
        public bool? IsDone { get; set; }

        [JsonProperty("is_inventory")]
        public bool? IsInventory { get; set; }

        [JsonProperty("is_locked")]
        public bool? IsLocked { get; set; }

        [JsonProperty("is_quantity_done_editable")]
        public bool? IsQuantityDoneEditable { get; set; }

        [JsonProperty("is_subcontract")]
        public bool? IsSubcontract { get; set; }

        [JsonProperty("location_dest_id")]
        public long? LocationDestId { get; set; }

        [JsonProperty("location_id")]
        public long? LocationId { get; set; }

        [JsonProperty("lot_ids")]
        public long[]? LotIds { get; set; }

        [JsonProperty("move_dest_ids")]
        public long[]? MoveDestIds { get; set; }

        [JsonProperty("move_line_ids")]
        public long[]? MoveLineIds { get; set; }

        [JsonProperty("move_line_nosuggest_ids")]
        public long[]? MoveLineNosuggestIds { get; set; }

        /// <summary>
        /// MoveLinesCount is read as its own field and is not derived from MoveLineIds, so it may
        /// differ from MoveLineIds.Length, and either one may be null while the other is set.
        /// </summary>
        [JsonProperty("move_lines_count")]
        public int? MoveLinesCount { get; set; }

        [JsonProperty("move_orig_ids")]
        public long[]? MoveOrigIds { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("operation_id")]
        public long? OperationId { get; set; }

        [JsonProperty("order_finished_lot_ids")]
        public long[]? OrderFinishedLotIds { get; set; }

        [JsonProperty("orderpoint_id")]
        public long? OrderpointId { get; set; }

        [JsonProperty("origin")]
        public string? Origin { get; set; }

        [JsonProperty("origin_returned_move_id")]
        public long? OriginReturnedMoveId { get; set; }

        [JsonProperty("package_level_id")]
        public long? PackageLevelId { get; set; }

        [JsonProperty("partner_id")]
        public long? PartnerId { get; set; }

        [JsonProperty("picking_code")]
        public TypeOfOperationNorvazaStockMoveOdooEnum? PickingCode { get; set; }

        [JsonProperty("picking_id")]
        public long? PickingId { get; set; }

        [JsonProperty("picking_type_entire_packs")]
        public bool? PickingTypeEntirePacks { get; set; }

        [JsonProperty("picking_type_id")]
        public long? PickingTypeId { get; set; }

        [JsonProperty("price_unit")]
        public double? PriceUnit { get; set; }

        /// <summary>
        /// Priority, ProcureMethod, ProductType, PickingCode and State are enums rather than
        /// strings, so code uses enum members instead of raw Odoo selection values.
        /// </summary>
        [JsonProperty("priority")]
        public PriorityNorvazaStockMoveOdooEnum? Priority { get; set; }

        [JsonProperty("procure_method")]
        public SupplyMethodNorvazaStockMoveOdooEnum? ProcureMethod { get; set; }

        [JsonProperty("product_id")]
        public long? ProductId { get; set; }

        [JsonProperty("product_packaging_id")]
        public long? ProductPackagingId { get; set; }

        [JsonProperty("product_qty")]
        public double? ProductQty { get; set; }

        [JsonProperty("product_qty_available")]
        public double? ProductQtyAvailable { get; set; }

        [JsonProperty("product_tmpl_id")]
        public long? ProductTmplId { get; set; }

        [JsonProperty("product_type")]
        public ProductTypeNorvazaStockMoveOdooEnum? ProductType { get; set; }

        /// <summary>
        /// The Odoo field here is product_uom without an _id suffix, and the C# name follows it,
        /// but it still holds a single related record id as long?.
        /// </summary>
        [JsonProperty("product_uom")]
        public long? ProductUom { get; set; }

        [JsonProperty("product_uom_category_id")]
        public long? ProductUomCategoryId { get; set; }

        /// <summary>
        /// ProductQty, ProductUomQty, QuantityDone and ShouldConsumeQty are separate fields. The
        /// class converts none into another, and it relates none of them to ProductUom or
        /// UnitFactor.
        /// </summary>
        [JsonProperty("product_uom_qty")]
        public double? ProductUomQty { get; set; }

        [JsonProperty("product_virtual_available")]
        public double? ProductVirtualAvailable { get; set; }

        [JsonProperty("propagate_cancel")]
        public bool? PropagateCancel { get; set; }

        [JsonProperty("purchase_line_id")]
        public long? PurchaseLineId { get; set; }

        [JsonProperty("quantity_done")]
        public double? QuantityDone { get; set; }

        [JsonProperty("raw_material_production_id")]
        public long? RawMaterialProductionId { get; set; }

        [JsonProperty("reference")]
        public string? Reference { get; set; }

        [JsonProperty("repair_id")]
        public long? RepairId { get; set; }

        [JsonProperty("reservation_date")]
        public DateTime? ReservationDate { get; set; }

        [JsonProperty("reserved_availability")]
        public double? ReservedAvailability { get; set; }

        [JsonProperty("restrict_partner_id")]
        public long? RestrictPartnerId { get; set; }

        [JsonProperty("returned_move_ids")]
        public long[]? ReturnedMoveIds { get; set; }

        [JsonProperty("route_ids")]
        public long[]? RouteIds { get; set; }

        [JsonProperty("scrapped")]
        public bool? Scrapped { get; set; }

        /// <summary>
        /// Sequence is int?, so an unset value is null rather than 0, and code ordering moves by it
        /// has to place nulls explicitly.
        /// </summary>
        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        [JsonProperty("should_consume_qty")]
        public double? ShouldConsumeQty { get; set; }

        [JsonProperty("state")]
        public StatusNorvazaStockMoveOdooEnum? State { get; set; }

        [JsonProperty("stock_valuation_layer_ids")]
        public long[]? StockValuationLayerIds { get; set; }

        [JsonProperty("to_refund")]
        public bool? ToRefund { get; set; }

        [JsonProperty("unbuild_id")]
        public long? UnbuildId { get; set; }

        [JsonProperty("unit_factor")]
        public double? UnitFactor { get; set; }

        [JsonProperty("warehouse_id")]
        public long? WarehouseId { get; set; }

        [JsonProperty("weight")]
        public double? Weight { get; set; }

        [JsonProperty("workorder_id")]
        public long? WorkorderId { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        /// <summary>
        /// Id is the only non-nullable property here, so a model created in code holds Id 0 until
        /// it is assigned or filled from Odoo.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The double-underscore Odoo field name is mapped unchanged, so this is the one property
        /// whose JSON name starts with underscores.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }
    }
}
