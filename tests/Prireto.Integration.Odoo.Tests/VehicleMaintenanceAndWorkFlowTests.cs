/*
 * Integration tests, run against a live Odoo server, for commissioning and deleting buses, adding
 * equipment, and the repair-order workflow. Factory helpers wire the services the same way a host
 * does. Data helpers write operators, categories, products and lots straight through
 * GenericOdooServices, so the setup does not depend on the services under test. LoadParts then
 * reads back, by name, what commissioning left for a bus. Every test builds its own uniquely named
 * data through Unique, so tests share no records beyond company 1.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Domain.Stock;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Domain.WorkFlow;
using Prireto.Integration.Odoo.Models;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Models.WorkFlow;
using Prireto.Integration.Odoo.Services;
using Prireto.Integration.Odoo.Utils;

namespace Prireto.Integration.Odoo.Tests;

public class VehicleMaintenanceAndWorkFlowTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>
    /// Id is the res.partner id of the operator. Key is the uppercase code stored as
    /// XResCompanyCode, used as the operator's location name and as the prefix of its bus names.
    /// LocationId is that location.
    /// </summary>
    private sealed record Operator(long Id, string Key, long LocationId);

    private sealed record Lot(string Serial, long Id, long ProductId);

    /// <summary>
    /// A null entry or a zero Boms means the record is absent; the delete test relies on this.
    /// IrProperties holds the ir.property rows attached to the bus partner.
    /// </summary>
    private sealed record Parts(ResPartnerOdooModel? Contact, StockLocationOdooModel? Location, ProductProductOdooModel? Product, int Boms, IList<IrPropertyOdooModel> IrProperties);

    #region Services, as a host creates them

    /// <summary>
    /// Each call builds new service instances that share the fixture's Configuration, Cache and
    /// Logging; no instance is kept between calls.
    /// </summary>
    private OdooProductServices CreateProductServices() => new OdooProductServices(Configuration, new PropertyServices(Configuration, Cache, Logging), Cache, Logging);

    private BillOfMaterialsServices CreateBomServices() => new BillOfMaterialsServices(Configuration, CreateProductServices(), Cache, Logging);

    /// <summary>
    /// Vehicle services need product, category, BOM and property services, and the BOM services
    /// need their own product services, so each call rebuilds the whole graph.
    /// </summary>
    private OdooVehicleServices CreateVehicleServices() =>
        new OdooVehicleServices(Configuration, CreateProductServices(), new OdooProductCategoryServices(Configuration, Cache, Logging), CreateBomServices(), new PropertyServices(Configuration, Cache, Logging), Cache, Logging);

    private WorkFlowServices CreateWorkFlowServices() =>
        new WorkFlowServices(Configuration, CreateProductServices(), new StockLocationServices(Configuration, Cache, Logging), Cache, Logging);

    /// <summary>
    /// A fresh raw create/read/update client on every access, used for setup and inspection outside
    /// the services being tested.
    /// </summary>
    private GenericOdooServices Generic => new GenericOdooServices(Configuration, Cache, Logging);

    #endregion

    #region Data

    /// <summary>An operator: its res.partner, the norvaza row with its key, and its stock location named by the key.</summary>
    private Operator CreateOperator()
    {
        // The key becomes the prefix of bus names such as Key-0007-BUS, so it is kept uppercase
        // and free of dashes; VehicleReadTests shows that a lowercase key is rejected as invalid.
        string key = Unique("OP").Replace("-", "").ToUpperInvariant();
        long id = Generic.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = key + " Transport", IsCompany = true, CompanyId = 1 }));
        // The norvaza row points back to the partner through ResPartnerId and holds the key in
        // XResCompanyCode. CommissionBus(op.Key, ...) is expected to resolve the operator from
        // this key.
        Generic.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel { Name = key + " Transport", IsCompany = true, ResPartnerId = id, XResCompanyCode = key }));
        // This is the operator's own location. Each commissioned bus location is expected to have
        // it as parent, and deleting a bus must leave it in place.
        long locationId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = key, CompanyId = 1 }));
        return new Operator(id, key, locationId);
    }

    /// <summary>
    /// Shortcut for tests that need any bus: a new operator each time with bus number 1, so names
    /// never clash between tests.
    /// </summary>
    private MTVehicle CommissionBus() => CreateVehicleServices().CommissionBus(CreateOperator().Id, 1);

    /// <summary>A serial number of an on-board display.</summary>
    private Lot CreateLot()
    {
        // Each lot gets its own category whose name contains On-Board Displays; lots in this
        // category count as monitors in the equipment test.
        long categId = Generic.CreateItem(OdooDictionaryModel.Create(() => new ProductCategoryOdooModel { CompleteName = Unique("All / On-Board Displays") }));
        string no = Unique("MON");
        long productId = Generic.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = no, DefaultCode = no, CategId = categId }));
        // The serial is derived from the product number, so the serial, the product and the lot
        // all stay unique together.
        string serial = Unique(no);
        long lotId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockProductionLotOdooModel { Name = serial, ProductId = productId, CompanyId = 1 }));
        return new Lot(serial, lotId, productId);
    }

    /// <summary>What commissioning made for a bus, as it now stands in Odoo.</summary>
    private Parts LoadParts(MTVehicle bus)
    {
        // Lookups go through the location and product names that VehicleIdBuilder derives from the
        // bus name, not through stored ids. After DeleteBus they therefore return null instead of
        // failing.
        OdooFilter<StockLocationOdooModel> location = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, VehicleIdBuilder.BuildLocationKeyFromBusId(bus.Name));
        OdooFilter<ProductProductOdooModel> product = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Name, VehicleIdBuilder.BuildProductKeyFromBusId(bus.Name));
        return new Parts(Generic.LoadItem<ResPartnerOdooModel>(OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Name, bus.Name)),
                         Generic.LoadItem<StockLocationOdooModel>(location),
                         Generic.LoadItem<ProductProductOdooModel>(product),
                         CreateBomServices().LoadAllBomsForProductId(bus.ProductLinkId!.Value).Count,
                         Generic.LoadItems<IrPropertyOdooModel>(OdooFilter<IrPropertyOdooModel>.Create().EqualTo(x => x.ResId, $"res.partner,{bus.Id}")));
    }

    #endregion

    #region Vehicle maintenance

    [Fact]
    public async Task Commissions_a_bus_with_its_location_product_bom_and_contact()
    {
        Operator op = CreateOperator();
        OdooVehicleServices services = CreateVehicleServices();

        // The three entry points are by operator id (sync), by operator id (async) and by operator
        // key. Numbers 7, 8 and 9 give the names asserted next.
        MTVehicle bus = services.CommissionBus(op.Id, 7);
        MTVehicle busAsync = await services.CommissionBusAsync(op.Id, 8);
        MTVehicle? byKey = services.CommissionBus(op.Key, 9);

        // The bus number is zero-padded to four digits between the key and -BUS; for example, 7
        // becomes Key-0007-BUS.
        Assert.Equal([$"{op.Key}-0007-BUS", $"{op.Key}-0008-BUS", $"{op.Key}-0009-BUS"], new[] { bus.Name, busAsync.Name, byKey!.Name });
        foreach (MTVehicle vehicle in new[] { bus, busAsync, byKey })
        {
            Parts parts = LoadParts(vehicle);
            Assert.Equal((op.Id, ContactStatusResPartnerOdooEnum.Active, AssetTypeResPartnerOdooEnum.BUS), (vehicle.OperatorId, vehicle.ContactState, vehicle.AssetType));
            // The bus location's LocationId is its parent, which must be the operator's location
            // created in CreateOperator.
            Assert.Equal(op.LocationId, parts.Location!.LocationId);
            Assert.Equal(parts.Product!.Id, vehicle.ProductLinkId);
            // Commissioning must create exactly one bill of materials on the bus product.
            Assert.Equal(1, parts.Boms);
            // Two ir.property rows are expected, in this order: a reference to the bus location,
            // then a text value equal to the bus name. The ?? operator folds both kinds into one
            // sequence of strings.
            Assert.Equal([$"stock.location,{parts.Location.Id}", vehicle.Name], parts.IrProperties.Select(p => p.ValueReference ?? p.ValueText));
        }
    }

    [Fact]
    public async Task Commissions_only_bus_numbers_from_0_to_9999()
    {
        Operator op = CreateOperator();
        OdooVehicleServices services = CreateVehicleServices();

        // 10000 and -1 fall outside the four-digit range, and the test expects
        // NotImplementedException for them on both the sync and the async path.
        Assert.Throws<NotImplementedException>(() => services.CommissionBus(op.Id, 10000));
        await Assert.ThrowsAsync<NotImplementedException>(() => services.CommissionBusAsync(op.Id, -1));
        // The rejected calls must not leave a partial vehicle behind under the operator.
        Assert.Empty(services.LoadVehiclesByOperator(op.Id));

        // Both ends of the range, 9999 and 0, are accepted; 0 is padded to 0000.
        Assert.Equal($"{op.Key}-9999-BUS", services.CommissionBus(op.Id, 9999).Name);
        Assert.Equal($"{op.Key}-0000-BUS", (await services.CommissionBusAsync(op.Id, 0)).Name);
    }

    [Fact]
    public async Task Deletes_a_bus_with_what_commissioning_created()
    {
        Operator op = CreateOperator();
        OdooVehicleServices services = CreateVehicleServices();
        MTVehicle bus = services.CommissionBus(op.Id, 1);
        MTVehicle busAsync = await services.CommissionBusAsync(op.Id, 2);

        // Deletion takes the operator id and the bus number, not the bus name. It returns true on
        // success.
        Assert.True(services.DeleteBus(op.Id, 1));
        Assert.True(await services.DeleteAsync(op.Id, 2));

        foreach (MTVehicle vehicle in new[] { bus, busAsync })
        {
            Parts parts = LoadParts(vehicle);
            // The contact, location, product and BOMs made by commissioning are all gone, compared
            // as one tuple.
            Assert.Equal((null, null, null, 0), (parts.Contact, parts.Location, parts.Product, parts.Boms));
            Assert.Empty(parts.IrProperties);
        }
        // The operator's own location survives the deletion of its buses.
        Assert.NotNull(Generic.LoadItem<StockLocationOdooModel>(OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Id, op.LocationId)));
    }

    [Fact]
    public async Task Adds_equipment_to_a_bus()
    {
        MTVehicle bus = CommissionBus();
        Lot lot = CreateLot();
        Lot lotAsync = CreateLot();
        OdooVehicleServices services = CreateVehicleServices();

        // Equipment is added by bus name and lot serial. The updated vehicle is returned, and it
        // keeps the id of the bus.
        MTVehicle withEquipment = services.AddEquipment(bus.Name, lot.Serial);
        MTVehicle withMonitors = await services.AddEquipmentAsync(bus.Name, lotAsync.Serial);

        Assert.Equal(bus.Id, withEquipment.Id);
        MTVehicleEquipment equipment = Assert.Single(withEquipment.Equipment);
        // The first add gives one equipment entry with the lot's serial and product and an
        // available quantity of 1.
        Assert.Equal((lot.Serial, lot.ProductId, 1d), (equipment.SerialNo, equipment.ProductId, equipment.AvailableQuantity));
        // After the second add, Monitors lists both display lots in the order they were added;
        // both lots belong to On-Board Displays categories.
        Assert.Equal([(lot.Id, lot.Serial), (lotAsync.Id, lotAsync.Serial)], withMonitors.Monitors.Select(m => (m.LotId, m.SerialNo)));
    }

    #endregion

    #region Workflow

    [Fact]
    public void Loads_the_repair_orders_of_a_bus_with_their_lines()
    {
        MTVehicle bus = CommissionBus();
        Lot first = CreateLot();
        Lot second = CreateLot();
        WorkFlowServices workFlow = CreateWorkFlowServices();
        // The order of calls matters here. Equipment is attached to the latest commission order at
        // the time of the call, so the first lot lands on firstOrder and the second on
        // secondOrder.
        MTCommissionVehicleOrder firstOrder = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        workFlow.CommissionVehicleEquipment(bus.Name, first.Serial);
        MTCommissionVehicleOrder secondOrder = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        workFlow.CommissionVehicleEquipment(bus.Name, second.Serial);

        IList<MTRepairOrder> orders = workFlow.LoadRepairOrdersForVehicle(bus.Name);

        // Orders come back in creation order, and each one carries only its own lines.
        Assert.Equal([firstOrder.Id, secondOrder.Id], orders.Select(o => o.Id));
        Assert.Equal([first.Id], orders[0].Lines.Select(l => l.LotId));
        Assert.Equal([second.Id], orders[1].Lines.Select(l => l.LotId));
        // An unknown bus name gives an empty list, not an exception.
        Assert.Empty(workFlow.LoadRepairOrdersForVehicle(Unique("NONE") + "-BUS"));
    }

    [Fact]
    public void Loads_the_equipment_moves_of_a_bus_with_their_lines()
    {
        MTVehicle bus = CommissionBus();
        WorkFlowServices workFlow = CreateWorkFlowServices();
        MTCommissionVehicleOrder order = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        // A stock move carrying the bus product; it becomes the commission move once it is linked
        // below.
        long moveId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockMoveOdooModel { Name = "Commission", ProductId = bus.ProductLinkId!.Value }));
        // An unrelated move with no product, used to check that its lines are not picked up.
        long otherMoveId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockMoveOdooModel { Name = "Other" }));
        // Two lines belong to the commission move and one to the other move; only the first two
        // may appear in the result.
        long[] lineIds = [.. new[] { moveId, moveId, otherMoveId }.Select(id => Generic.CreateItem(OdooDictionaryModel.Create(() => new StockMoveLineOdooModel { MoveId = id })))];
        // Only the first of the two orders is linked to the move, and the result must still hold
        // exactly one move.
        Generic.UpdateItem(order.Id, OdooDictionaryModel.Create(() => new RepairOrderOdooModel { MoveId = moveId }));

        MTStockMove move = Assert.Single(workFlow.LoadEquipmentMovesForVehicle(bus.Name));

        Assert.Equal((moveId, "Commission"), (move.Id, move.Name));
        // lineIds[..2] are exactly the two lines created with moveId, in creation order.
        Assert.Equal(lineIds[..2], move.Lines.Select(l => l.Id));
    }

    [Fact]
    public void Numbers_the_commission_orders_of_a_bus_one_after_the_other()
    {
        MTVehicle bus = CommissionBus();
        WorkFlowServices workFlow = CreateWorkFlowServices();
        // Commission order names are COMM- plus the bus name without -BUS, followed by a
        // four-digit counter.
        string prefix = "COMM-" + bus.Name.Replace("-BUS", string.Empty);

        MTCommissionVehicleOrder first = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        MTCommissionVehicleOrder second = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        // An order numbered 0041 under the same prefix makes the next number 0042. The counter
        // follows the highest existing suffix, not the count of orders: 0001, 0002 and 0041
        // already exist, and 41 + 1 = 42.
        Generic.CreateItem(OdooDictionaryModel.Create(() => new RepairOrderOdooModel { Name = prefix + "-0041", ProductId = bus.ProductLinkId!.Value }));
        // A repair order for the same product but with a different prefix must not affect the
        // counter.
        Generic.CreateItem(OdooDictionaryModel.Create(() => new RepairOrderOdooModel { Name = "REPAIR-0077", ProductId = bus.ProductLinkId!.Value }));
        MTCommissionVehicleOrder third = workFlow.CreateNewCommissionVehicleOrder(bus.Name);

        Assert.Equal([prefix + "-0001", prefix + "-0002", prefix + "-0042"], new[] { first.Name, second.Name, third.Name });
        RepairOrderOdooModel stored = Generic.LoadItem<RepairOrderOdooModel>(OdooFilter<RepairOrderOdooModel>.Create().EqualTo(x => x.Id, second.Id));
        // The stored order has the bus partner as PartnerId (bus.Id is a string, hence the parse),
        // the operator as AddressId, and a quantity of 1.
        Assert.Equal((second.Name, long.Parse(bus.Id), bus.OperatorId, 1d), (stored.Name, stored.PartnerId, stored.AddressId, stored.ProductQty));
    }

    [Fact]
    public void Loads_the_commission_orders_of_a_bus()
    {
        MTVehicle bus = CommissionBus();
        MTVehicle other = CommissionBus();
        WorkFlowServices workFlow = CreateWorkFlowServices();
        MTCommissionVehicleOrder created = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        // An order for a second bus must not show up in the first bus's list.
        workFlow.CreateNewCommissionVehicleOrder(other.Name);

        MTCommissionVehicleOrder loaded = Assert.Single(workFlow.LoadCommissionVehicleOrdersForVehicle(bus.Name));

        Assert.Equal((created.Id, created.Name, created.LocationId, created.PartnerId, created.ProductId), (loaded.Id, loaded.Name, loaded.LocationId, loaded.PartnerId, loaded.ProductId));
    }

    [Fact]
    public void Commissions_a_vehicle_under_its_parent()
    {
        MTVehicle bus = CommissionBus();
        Operator parent = CreateOperator();

        // The parent partner id is passed as a string.
        CreateWorkFlowServices().CommissionVehicle(bus.Name, parent.Id.ToString());

        MTVehicle vehicle = Assert.Single(CreateVehicleServices().LoadVehiclesByOperator(parent.Id));
        // The bus moves under the new parent and its contact state becomes Commissioned.
        Assert.Equal((bus.Id, ContactStatusResPartnerOdooEnum.Commissioned), (vehicle.Id, vehicle.ContactState));
    }

    [Fact]
    public void Commissions_equipment_as_lines_of_the_latest_commission_order()
    {
        MTVehicle bus = CommissionBus();
        Lot first = CreateLot();
        Lot second = CreateLot();
        WorkFlowServices workFlow = CreateWorkFlowServices();
        MTCommissionVehicleOrder earlier = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        MTCommissionVehicleOrder latest = workFlow.CreateNewCommissionVehicleOrder(bus.Name);
        // A repair order that is not a commission order but has the same product; it must receive
        // no lines.
        long repairId = Generic.CreateItem(OdooDictionaryModel.Create(() => new RepairOrderOdooModel { Name = "RO-" + bus.Name, ProductId = bus.ProductLinkId!.Value }));
        long stockId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = Unique("WH/Stock"), CompanyId = 1 }));
        // Only the first lot has a quant, in stockId. Its line takes that location as source,
        // while the second lot, with no quant, gets source 0.
        Generic.CreateItem(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = stockId, ProductId = first.ProductId, LotId = first.Id, Quantity = 1 }));

        // The list overload commissions several serials in one call, all onto the latest
        // commission order.
        workFlow.CommissionVehicleEquipment(bus.Name, [first.Serial, second.Serial]);

        IList<MTRepairOrder> orders = workFlow.LoadRepairOrdersForVehicle(bus.Name);
        Assert.Empty(orders.Single(o => o.Id == earlier.Id).Lines);
        Assert.Empty(orders.Single(o => o.Id == repairId).Lines);
        IList<MTRepairLine> lines = orders.Single(o => o.Id == latest.Id).Lines;
        Assert.Equal([(first.Serial, first.ProductId, first.Id), (second.Serial, second.ProductId, second.Id)], lines.Select(l => (l.Name, l.ProductId, l.LotId!.Value)));
        // Every line's destination is the location of the latest commission order, whatever its
        // source.
        Assert.Equal([(stockId, latest.LocationId), (0, latest.LocationId)], lines.Select(l => (l.LocationId, l.LocationDestId)));
        // Lines are created in company 1.
        Assert.All(lines, l => Assert.Equal(1L, l.CompanyId!.Value));
    }

    #endregion
}
