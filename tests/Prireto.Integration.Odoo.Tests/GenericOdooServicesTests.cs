/*
 * Tests GenericOdooServices' create, load, update and delete calls, in both sync and async forms,
 * on sample models such as VehicleTypeOdooModel and StockLocationOdooModel. LoadItem is expected
 * to want exactly one match and to throw OdooConfigurationException when two records match. After
 * a delete, LoadItems gives an empty list and UpdateItem gives false. Archived records stay out of
 * the results unless the filter names Active. The domain types' ToOdooDictionaryModel output is
 * written and read back to check that quantities, dates and BOM enums arrive unchanged.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Stock;
using Prireto.Integration.Odoo.Domain.WorkFlow;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Models.WorkFlow;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class GenericOdooServicesTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    private GenericOdooServices CreateServices() => new GenericOdooServices(Configuration, Cache, Logging);

    [Fact]
    public async Task Creates_loads_updates_and_deletes_a_record()
    {
        GenericOdooServices services = CreateServices();
        string name = Unique("Type");

        // CreateItem returns the new record's id, which the test expects to be positive.
        long id = services.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = name, Description = "12 m" }));
        // A filter on the name made for this test, reused for every read below.
        OdooFilter<VehicleTypeOdooModel> byName = OdooFilter<VehicleTypeOdooModel>.Create().EqualTo(x => x.Name, name);
        VehicleTypeOdooModel created = services.LoadItem<VehicleTypeOdooModel>(byName);

        Assert.True(id > 0);
        Assert.Equal(id, created.Id);
        Assert.Equal("12 m", created.Description);
        // CreateDate is not set by the test, so a value here must come from the server.
        Assert.NotNull(created.CreateDate);

        // The dictionary holds only Description, and UpdateItemAsync is expected to return true.
        Assert.True(await services.UpdateItemAsync(id, OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Description = "18 m" })));
        Assert.Equal("18 m", (await services.LoadItemAsync<VehicleTypeOdooModel>(byName)).Description);

        Assert.True(services.DeleteItem<VehicleTypeOdooModel>(id));
        // After deletion, LoadItems returns an empty list rather than throwing. UpdateItem on the
        // deleted id returns false.
        Assert.Empty(services.LoadItems<VehicleTypeOdooModel>(byName));
        Assert.False(services.UpdateItem(id, OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Description = "gone" })));
    }

    [Fact]
    public void LoadItem_throws_when_two_records_match()
    {
        GenericOdooServices services = CreateServices();
        string description = Unique("Twice");
        // Two records with different names but the same description, so the filter below matches
        // both.
        services.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = "A", Description = description }));
        services.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = "B", Description = description }));

        OdooFilter<VehicleTypeOdooModel> filter = OdooFilter<VehicleTypeOdooModel>.Create().EqualTo(x => x.Description, description);

        Assert.Equal(2, services.LoadItems<VehicleTypeOdooModel>(filter).Count);
        // LoadItems returns both records, while LoadItem throws on the same filter.
        Assert.Throws<OdooConfigurationException>(() => services.LoadItem<VehicleTypeOdooModel>(filter));
    }

    [Fact]
    public async Task Archived_records_are_left_out_unless_the_filter_names_active()
    {
        GenericOdooServices services = CreateServices();
        string name = Unique("Loc");
        long id = services.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = name }));
        // Archives the location by setting Active to false.
        await services.UpdateItemAsync(id, OdooDictionaryModel.Create(() => new StockLocationOdooModel { Active = false }));

        OdooFilter<StockLocationOdooModel> byName = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, name);
        // And() joins the name and Active == false conditions. Naming Active in the filter brings
        // the archived record back.
        OdooFilter<StockLocationOdooModel> archived = OdooFilter<StockLocationOdooModel>.Create().And().EqualTo(x => x.Name, name).EqualTo(x => x.Active, false);

        // The name-only filter leaves out the archived location.
        Assert.Empty(await services.LoadItemsAsync<StockLocationOdooModel>(byName));
        Assert.Equal(id, services.LoadItem<StockLocationOdooModel>(archived).Id);
    }

    [Fact]
    public void Domain_records_send_their_quantities_dates_and_bom_types()
    {
        GenericOdooServices services = CreateServices();
        // The date has a time part, so the round trip checks hours and minutes as well.
        DateTime date = new DateTime(2024, 5, 1, 8, 30, 0);

        // Each domain type builds its own dictionary through ToOdooDictionaryModel.
        // MTStockMoveLine wraps an existing model instead of being set directly.
        long moveId = services.CreateItem(new MTStockMove { ProductUomQty = 4, Date = date }.ToOdooDictionaryModel());
        long moveLineId = services.CreateItem(new MTStockMoveLine(new StockMoveLineOdooModel { ProductUomQty = 2, Date = date }).ToOdooDictionaryModel());
        long repairId = services.CreateItem(new MTRepairOrder { ProductQty = 3 }.ToOdooDictionaryModel());
        long repairLineId = services.CreateItem(new MTCommissionVehicleOrderLine { ProductUomQty = 5 }.ToOdooDictionaryModel());
        long bomId = services.CreateItem(new MTBom { ProductQty = 6, Type = BomTypeMrpBomOdooEnum.Kit, Consumption = FlexibleConsumptionMrpBomOdooEnum.Blocked }.ToOdooDictionaryModel());

        StockMoveOdooModel move = services.LoadItem<StockMoveOdooModel>(OdooFilter<StockMoveOdooModel>.Create().EqualTo(x => x.Id, moveId));
        StockMoveLineOdooModel moveLine = services.LoadItem<StockMoveLineOdooModel>(OdooFilter<StockMoveLineOdooModel>.Create().EqualTo(x => x.Id, moveLineId));
        MrpBomOdooModel bom = services.LoadItem<MrpBomOdooModel>(OdooFilter<MrpBomOdooModel>.Create().EqualTo(x => x.Id, bomId));
        // The quantities are read back as doubles, hence 4d and 2d.
        Assert.Equal((4d, date), (move.ProductUomQty, move.Date));
        Assert.Equal((2d, date), (moveLine.ProductUomQty, moveLine.Date));
        Assert.Equal(3d, services.LoadItem<RepairOrderOdooModel>(OdooFilter<RepairOrderOdooModel>.Create().EqualTo(x => x.Id, repairId)).ProductQty);
        Assert.Equal(5d, services.LoadItem<RepairLineOdooModel>(OdooFilter<RepairLineOdooModel>.Create().EqualTo(x => x.Id, repairLineId)).ProductUomQty);
        // The enum values Kit and Blocked must read back as the same members.
        Assert.Equal((6d, BomTypeMrpBomOdooEnum.Kit, FlexibleConsumptionMrpBomOdooEnum.Blocked), (bom.ProductQty, bom.Type, bom.Consumption));
    }
}
