/*
 * Reads and writes vehicle repair and commission data in Odoo over JSON-RPC, starting from a bus
 * id string. The bus id is turned into a partner name, a product key and a location key. Repair
 * orders are found by the bus product's id and then filled in with their repair lines or stock
 * moves. Commissioning creates a repair order named with a per-bus prefix and a four-digit
 * sequence, and then adds one repair line per serial number to the newest order with that prefix.
 * All reads and writes go through the base class helpers.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Stock;
using Prireto.Integration.Odoo.Domain.WorkFlow;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Models.WorkFlow;
using Prireto.Integration.Odoo.Utils;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prireto.Integration.Odoo.Services;


public class WorkFlowServices : OdooServicesBase, IWorkFlowServices
{
    /// <summary>
    /// Looks up the bus product by the product key derived from the bus id.
    /// </summary>
    private readonly IOdooProductServices _odooProductServices;
    private readonly IStockLocationServices _stockLocationServices;

    public WorkFlowServices(
        IOdooConfigurationProvider configurationProvider,
        IOdooProductServices odooProductServices,
        IStockLocationServices stockLocationServices,
        ICacheService cacheService,
        ILoggerFactory loggerFactory
        )
        : base(configurationProvider, cacheService, loggerFactory)
    {
        _odooProductServices = odooProductServices;
        _stockLocationServices = stockLocationServices;
    }

    /// <summary>
    /// Returns an empty list when no partner is named after the bus id or no product matches the
    /// derived key. Otherwise each matching repair order gets its lines through a separate query,
    /// one query per order.
    /// </summary>
    public IList<MTRepairOrder> LoadRepairOrdersForVehicle(string busId)
    {
        var result = new List<MTRepairOrder>();

        var busFilter = OdooFilter<ResPartnerOdooModel>.Create()
            .EqualTo(x => x.Name, busId);

        // The partner is only checked for existence and is not used again in this method.
        var bus = LoadItem<ResPartnerOdooModel>(busFilter);

        if (bus == null)
        {
            return result;
        }

        string productKey = VehicleIdBuilder.BuildProductKeyFromBusId(busId);

        long? productId = GetProductIdFromProductNo(productKey);

        if (productId == null)
        {
            return result;
        }

        var filter = OdooFilter<RepairOrderOdooModel>.Create()
            .EqualTo(x => x.ProductId, productId);

        var repairOrders = LoadItems<RepairOrderOdooModel>(filter);

        result = repairOrders
            .Select((item) =>
            {
                var repairOrder = new MTRepairOrder(item);
                return repairOrder;
            })
            .ToList();

        foreach (var repairOrder in result)
        {
            var lineFilter = OdooFilter<RepairLineOdooModel>.Create()
                .EqualTo(x => x.RepairId, repairOrder.Id);

            var repairLines = LoadItems<RepairLineOdooModel>(lineFilter);

            foreach (var repairLineModel in repairLines)
            {
                repairOrder.Lines.Add(new MTRepairLine(repairLineModel));
            }
        }

        return result;
    }

    /// <summary>
    /// Returns null rather than throwing when no product has this number.
    /// </summary>
    private long? GetProductIdFromProductNo(string productNo)
    {
        MTProduct product = _odooProductServices.LoadProductByProductNo(productNo);

        if (product != null)
        {
            return product.Id;
        }

        return null;
    }

    /// <summary>
    /// Each order found for the vehicle is loaded again by name, so every order sharing that name
    /// is collected. Only orders whose MoveId is set add stock moves, and orders without one are
    /// skipped.
    /// </summary>
    public IList<MTStockMove> LoadEquipmentMovesForVehicle(string busId)
    {
        var result = new List<MTStockMove>();

        var repairOrders = LoadRepairOrdersForVehicle(busId);
        var repairOrdersModels = new List<MTRepairOrder>();

        foreach (var repairOrder in repairOrders)
        {
            var filter = OdooFilter<RepairOrderOdooModel>.Create()
                .EqualTo(x => x.Name, repairOrder.Name);

            var repairOrderModels = LoadItems<RepairOrderOdooModel>(filter);

            foreach (var repairOrderModel in repairOrderModels)
            {
                repairOrdersModels.Add(new MTRepairOrder(repairOrderModel));
            }
        }

        foreach (var repairOrder in repairOrdersModels)
        {
            if (repairOrder.MoveId.HasValue)
            {
                var moves = DoLoadEquipmentMovesForMoveId(repairOrder.MoveId.Value);
                result.Add(moves);
            }
        }

        return result;
    }

    /// <summary>
    /// Throws OdooConfigurationException when no partner is named after the bus id. Otherwise it
    /// sets the partner's parent to parentId and its contact state to Commissioned in a single
    /// update.
    /// </summary>
    public void CommissionVehicle(string busId, string parentId)
    {
        var busContact = DoLoadContactForBusId(busId) ?? throw new OdooConfigurationException("Could not find the vehicle " + busId);
        UpdateItem(busContact.Id, OdooDictionaryModel.Create(() => new ResPartnerOdooModel { ParentId = parentId.ToLong(), XContactState = ContactStatusResPartnerOdooEnum.Commissioned }));
    }

    /// <summary>
    /// Expects an order whose name starts with the commission prefix to already exist, for example
    /// one made by CreateNewCommissionVehicleOrder. The order with the highest Id among those is
    /// used, so lines go to the most recently created one. Each serial number produces one created
    /// repair line, and an unknown serial throws before its line is created.
    /// </summary>
    public void CommissionVehicleEquipment(string busId, IList<string> serialNos)
    {
        var prefix = BuildCommissionIdPrefix(busId);
        // OrEmpty keeps orders with no name from breaking the prefix test.
        var commissionOrder = LoadCommissionVehicleOrdersForVehicle(busId).Where(x => x.Name.OrEmpty().StartsWith(prefix)).MaxBy(x => x.Id)!;

        foreach (var serialNo in serialNos)
        {
            var lot = LoadItem(OdooFilter<StockProductionLotOdooModel>.Create().EqualTo(x => x.Name, serialNo)) ?? throw new OdooConfigurationException("Could not find the serial no " + serialNo);
            // The source location is taken from the first quant of the lot with a positive
            // quantity. When there is none, LocationId falls back to 0.
            var quant = LoadItems(OdooFilter<StockQuantOdooModel>.Create().EqualTo(x => x.LotId, lot.Id)).FirstOrDefault(x => x.Quantity > 0);

            var orderLine = new MTCommissionVehicleOrderLine()
            {
                Name = serialNo,
                RepairId = commissionOrder.Id,
                CompanyId = commissionOrder.CompanyId,
                ProductId = lot.ProductId,
                LotId = lot.Id,
                LocationId = quant?.LocationId ?? 0,
                LocationDestId = commissionOrder.LocationId,
                ProductUom = 1
            };

            CreateItem<RepairLineOdooModel>(orderLine.ToOdooDictionaryModel());
        }
    }

    public void CommissionVehicleEquipment(string busId, string serialNo)
    {
        // Wraps the single serial in a one-element collection so both overloads share one path.
        CommissionVehicleEquipment(busId, [serialNo]);
    }

    /// <summary>
    /// The order number is computed from the orders that already exist before this one is created.
    /// The Id returned by CreateItem is written back onto the returned object. AddressId is the bus
    /// partner's parent, which CommissionVehicle sets.
    /// </summary>
    public MTCommissionVehicleOrder CreateNewCommissionVehicleOrder(string busId)
    {
        MTProduct busProduct = DoLoadProductForBusId(busId);
        var busLocation = DoLoadLocationForBusId(busId);
        var busContact = DoLoadContactForBusId(busId);
        var commissionOrderNo = CreateNewCommissionId(busId, busProduct.Id);
        var timestamp = DateTime.Now.ToISODateTimeString();

        var newCommissionVehicleOrder = new MTCommissionVehicleOrder()
        {
            Name = commissionOrderNo,
            Description = $"Automatic Commission Description on {timestamp}",
            LocationId = busLocation.Id,
            ProductId = busProduct.Id,
            CompanyId = busLocation.CompanyId.GetValueOrDefault(),
            PartnerId = busContact.Id,
            AddressId = busContact.ParentId,
            ProductQty = 1d,
            ProductUom = 1,
            ScheduleDate = DateTime.Now.Date,
            CreateDate = DateTime.Now,
            WriteDate = DateTime.Now,
            LastUpdate = DateTime.Now
        };

        var repairModel = newCommissionVehicleOrder.ToOdooDictionaryModel();
        newCommissionVehicleOrder.Id = CreateItem<RepairOrderOdooModel>(repairModel);

        return newCommissionVehicleOrder;
    }

    /// <summary>
    /// Returns every repair order for the bus product, not only commission orders. Callers filter
    /// by name prefix when they need only those.
    /// </summary>
    public IList<MTCommissionVehicleOrder> LoadCommissionVehicleOrdersForVehicle(string busId)
    {
        MTProduct busProduct = DoLoadProductForBusId(busId);

        var filter = OdooFilter<RepairOrderOdooModel>.Create()
            .EqualTo(x => x.ProductId, busProduct.Id);

        var repairOrders = LoadItems<RepairOrderOdooModel>(filter);

        return repairOrders
            .Select((item) => new MTCommissionVehicleOrder(item))
            .ToList();
    }

    #region Private Methods

    /// <summary>
    /// Takes the number GetLastSerialNr gives for the prefix without its trailing dash, adds one,
    /// and left-pads it to four digits. For example, bus "A12-BUS" gives prefix "COMM-A12-", and if
    /// the last number is 7 the result is "COMM-A12-0008". PadLeft never truncates, so 12345 stays
    /// five digits.
    /// </summary>
    private string CreateNewCommissionId(string busId, long productId)
    {
        var filter = OdooFilter<RepairOrderOdooModel>.Create()
            .EqualTo(x => x.ProductId, productId);

        var repairOrders = LoadItems<RepairOrderOdooModel>(filter);

        var prefix = BuildCommissionIdPrefix(busId);
        var lastIndex = repairOrders.GetLastSerialNr(prefix.TrimEnd('-'));
        var nextIndex = lastIndex + 1;
        return prefix + nextIndex.ToString().PadLeft(4, '0');
    }

    private static string BuildCommissionIdPrefix(string busId)
    {
        // Replace removes every occurrence of "-BUS" in the id, not only a trailing one.
        return "COMM-" + busId.Replace("-BUS", string.Empty) + "-";
    }

    /// <summary>
    /// Matches the partner by its name equal to the bus id and may return null.
    /// </summary>
    private ResPartnerOdooModel DoLoadContactForBusId(string busId)
    {
        var busFilter = OdooFilter<ResPartnerOdooModel>.Create()
            .EqualTo(x => x.Name, busId);

        var bus = LoadItem<ResPartnerOdooModel>(busFilter);

        return bus;
    }

    /// <summary>
    /// The location name comes from VehicleIdBuilder rather than from the bus id directly.
    /// </summary>
    private StockLocationOdooModel DoLoadLocationForBusId(string busId)
    {
        var locationName = VehicleIdBuilder.BuildLocationKeyFromBusId(busId);

        var filter = OdooFilter<StockLocationOdooModel>.Create()
            .EqualTo(x => x.Name, locationName);

        var location = this.LoadItem<StockLocationOdooModel>(filter);

        return location;
    }

    /// <summary>
    /// Shares the product key rule with LoadRepairOrdersForVehicle, so both resolve the same
    /// product for a bus.
    /// </summary>
    private MTProduct DoLoadProductForBusId(string busId)
    {
        var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(busId);
        return _odooProductServices.LoadProductByProductNo(productKey);
    }

    /// <summary>
    /// Filters on the move's own Id, so the list holds at most one move, with its move lines
    /// attached.
    /// </summary>
    private IList<MTStockMove> DoLoadEquipmentMovesForMoveId(long moveId)
    {
        var results = new List<MTStockMove>();

        var filter = OdooFilter<StockMoveOdooModel>.Create()
            .EqualTo(x => x.Id, moveId);

        var stockMoves = this.LoadItems<StockMoveOdooModel>(filter);

        foreach (var move in stockMoves)
        {
            var result = new MTStockMove(move);

            var lines = DoLoadMoveLinesForMoveId(result.Id);
            result.Lines.Add(lines);
            results.Add(result);
        }

        return results;
    }

    /// <summary>
    /// Lines are matched through their MoveId field, which refers back to the parent move.
    /// </summary>
    private IList<MTStockMoveLine> DoLoadMoveLinesForMoveId(long moveId)
    {
        var filter = OdooFilter<StockMoveLineOdooModel>.Create()
            .EqualTo(x => x.MoveId, moveId);

        var items = this.LoadItems<StockMoveLineOdooModel>(filter);

        var result = items
            .Select((item) =>
            {
                var line = new MTStockMoveLine(item);
                return line;
            })
            .ToList();

        return result;
    }

    #endregion
}
