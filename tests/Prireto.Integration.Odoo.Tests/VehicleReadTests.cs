/*
 * Integration tests for the read side, run against a live Odoo server. They cover operator lookup
 * by key or id with Response errors, vehicle listing from norvaza rows and from res.partner,
 * detailed vehicle loads with equipment, monitors, properties and commission date, vehicle types,
 * and configuration lookups. CreateBus writes the whole record graph a bus is read from directly
 * through GenericOdooServices: partner and norvaza rows, an -INV stock location with quants, an
 * -SYS product, and property-bag rows. The readers are therefore tested without going through
 * commissioning.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Common.Core;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class VehicleReadTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>
    /// Ids and names of one bus and of its main monitor, kept so that assertions can compare them
    /// with what the read services return.
    /// </summary>
    private sealed record Bus(long Id, string Name, long LocationId, long MonitorLotId, string MonitorSerial, long MonitorId, string MonitorNo, long MonitorTmplId, long MonitorCategId);

    /// <summary>
    /// Bus is filled in by CreateFleet through a with expression; CreateOperator leaves it unset.
    /// </summary>
    private sealed record Fleet(long OperatorId, string OperatorKey, long VehicleTypeId, string VehicleTypeDescription, Bus Bus);

    #region Services, as a host creates them

    private OdooVehicleOperatorServices CreateOperatorServices() => new OdooVehicleOperatorServices(Configuration, Cache, Logging);

    /// <summary>
    /// One PropertyServices instance is shared by the product services and the read services.
    /// </summary>
    private OdooVehicleReadServices CreateReadServices()
    {
        PropertyServices propertyServices = new PropertyServices(Configuration, Cache, Logging);
        OdooProductServices productServices = new OdooProductServices(Configuration, propertyServices, Cache, Logging);
        OdooProductCategoryServices categoryServices = new OdooProductCategoryServices(Configuration, Cache, Logging);
        return new OdooVehicleReadServices(Configuration, productServices, categoryServices, propertyServices, CreateOperatorServices(), Cache, Logging);
    }

    private OdooVehicleServices CreateVehicleServices()
    {
        PropertyServices propertyServices = new PropertyServices(Configuration, Cache, Logging);
        OdooProductServices productServices = new OdooProductServices(Configuration, propertyServices, Cache, Logging);
        OdooProductCategoryServices categoryServices = new OdooProductCategoryServices(Configuration, Cache, Logging);
        BillOfMaterialsServices bomServices = new BillOfMaterialsServices(Configuration, productServices, Cache, Logging);
        return new OdooVehicleServices(Configuration, productServices, categoryServices, bomServices, propertyServices, Cache, Logging);
    }

    #endregion

    #region Data

    private GenericOdooServices Odoo => new GenericOdooServices(Configuration, Cache, Logging);

    /// <summary>
    /// Resolves a property key name to its id. It passes a one-item list to
    /// UpdatePropertiesWithPropertyKeys, which fills PropertyNameId in place, and the same id is
    /// then used for property-bag rows and in assertions.
    /// </summary>
    private long KeyId(string name)
    {
        List<MTProperty> properties = [new MTProperty { PropertyName = name }];
        new PropertyServices(Configuration, Cache, Logging).UpdatePropertiesWithPropertyKeys(properties);
        return properties[0].PropertyNameId;
    }

    /// <summary>An operator (res.partner + its norvaza.res.partner row) with a vehicle type.</summary>
    private Fleet CreateOperator()
    {
        string key = Unique("OP").Replace("-", "").ToUpperInvariant();
        long operatorId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = key + " Transport", IsCompany = true }));
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel { Name = key + " Transport", IsCompany = true, ResPartnerId = operatorId, XResCompanyCode = key }));
        // The description is made unique so that a Contains over all vehicle types can single out
        // this operator's type.
        string description = Unique("12 m");
        long typeId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = Unique("Type"), Description = description }));
        return new Fleet(operatorId, key, typeId, description, null!);
    }

    /// <summary>A bus of the operator: its partners, "-INV" location with a monitor, a router and a fully reserved monitor, its "-SYS" product, properties.</summary>
    private Bus CreateBus(Fleet fleet, int busNo, string commissionDate,
                          PatnerCategoryNorvazaResPartnerOdooEnum? category = PatnerCategoryNorvazaResPartnerOdooEnum.BUS,
                          ContactStatusNorvazaResPartnerOdooEnum state = ContactStatusNorvazaResPartnerOdooEnum.Active)
    {
        // The bus name uses the same zero-padded pattern that commissioning produces; for example,
        // bus 2 becomes Key-0002-BUS.
        string name = $"{fleet.OperatorKey}-{busNo:0000}-BUS";
        // The res.partner row of the bus is a child of the operator, typed BUS, active, and linked
        // to the vehicle type.
        long busId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel
        {
            Name = name, ParentId = fleet.OperatorId, XAssetType = AssetTypeResPartnerOdooEnum.BUS,
            XContactState = ContactStatusResPartnerOdooEnum.Active, XVehicleTypeId = fleet.VehicleTypeId,
        }));
        // The norvaza mirror row carries the state passed by the caller, so tests can check how
        // the enums are converted.
        OdooDictionaryModel<NorvazaResPartnerOdooModel> norvaza = OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel
        {
            Name = name, ParentId = fleet.OperatorId, ResPartnerId = busId, IsCompany = false, XAssetType = AssetTypeNorvazaResPartnerOdooEnum.BUS,
            XContactState = state, XVehicleTypeId = fleet.VehicleTypeId,
        });
        // XCategory is added only when a category is given. Passing null leaves the field unset,
        // and the reader must then return a null Category.
        if (category.HasValue) norvaza.Add(x => x.XCategory, category);
        Odoo.CreateItem(norvaza);

        // The equipment location is named after the bus with -INV in place of -BUS.
        long locationId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = name.Replace("-BUS", "-INV") }));
        // The -SYS product holds the vehicle-level product properties, such as Brand below.
        long sysId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = name.Replace("-BUS", "-SYS"), DefaultCode = name.Replace("-BUS", "-SYS") }));

        string displays = Unique("All / On-Board Displays");
        long displayCategId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductCategoryOdooModel { CompleteName = displays }));
        // Routers get a category of their own, separate from displays, so the router counts as
        // equipment but not as a monitor.
        long routerCategId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductCategoryOdooModel { CompleteName = Unique("All / Routers") }));
        long monitorTmplId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductTemplateOdooModel { Name = "Monitor 21 inch" }));
        string monitorNo = Unique("MON");
        // The description is HTML; the read side is expected to return it as plain text, Front
        // display.
        long monitorId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel
        {
            Name = "Monitor 21 inch", DefaultCode = monitorNo, Description = "<p>Front display</p>", ProductTmplId = monitorTmplId, CategId = displayCategId,
        }));
        long routerId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = "Router", DefaultCode = Unique("RTR"), CategId = routerCategId }));

        string serial = Unique(monitorNo);
        long lotId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockProductionLotOdooModel { Name = serial, ProductId = monitorId, CompanyId = 1 }));
        // A second lot of the same monitor product, which the quants below make fully reserved.
        long oldLotId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockProductionLotOdooModel { Name = Unique(monitorNo), ProductId = monitorId, CompanyId = 1 }));
        // The current monitor: quantity 1, nothing reserved.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = locationId, ProductId = monitorId, LotId = lotId, Quantity = 1, ReservedQuantity = 0 }));
        // The router has no lot; the reader is expected to show its serial as -.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = locationId, ProductId = routerId, Quantity = 1, ReservedQuantity = 0 }));
        // Reserved equals quantity here, so this lot is expected to be left out of the bus
        // equipment; this leaves two items.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = locationId, ProductId = monitorId, LotId = oldLotId, Quantity = 1, ReservedQuantity = 1 }));

        long screenSize = KeyId("ScreenSize");
        long ipAddress = KeyId("IPAddress");
        long brand = KeyId("Brand");
        long commission = KeyId("commissiondate");
        // The screen size is a product property, and the test expects it to carry the Spec tag.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductPropertyBagOdooModel { ProductId = monitorId, KeyId = screenSize, Tag = "Spec", Value = "21", CompanyId = 1 }));
        // The IP address is a lot property tagged Config. The configuration-item test expects it
        // to be the only detail of the lot.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new LotPropertyBagOdooModel { LotId = lotId, KeyId = ipAddress, Tag = "Config", Value = "10.0.0.5" }));
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductPropertyBagOdooModel { ProductId = sysId, KeyId = brand, Value = "Volvo", CompanyId = 1 }));
        // The commission date is stored as a contact property holding the raw string passed in;
        // the reader parses it.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new ContactPropertyBagOdooModel { PartnerId = busId, KeyId = commission, Value = commissionDate }));

        return new Bus(busId, name, locationId, lotId, serial, monitorId, monitorNo, monitorTmplId, displayCategId);
    }

    /// <summary>
    /// The default date uses the compact eight-digit form, which the reader parses into
    /// CommissionDate.
    /// </summary>
    private Fleet CreateFleet(string commissionDate = "20240315")
    {
        Fleet fleet = CreateOperator();
        return fleet with { Bus = CreateBus(fleet, 1, commissionDate) };
    }

    #endregion

    #region Operators

    [Fact]
    public async Task Loads_an_operator_by_key_and_by_id()
    {
        Fleet fleet = CreateOperator();
        OdooVehicleOperatorServices services = CreateOperatorServices();

        // The same operator is loaded by key and by id; every overload is expected to succeed with
        // matching Id, Name and OperatorKey.
        Response<VehicleOperator> byKey = services.LoadOperatorByKey(fleet.OperatorKey);
        Response<VehicleOperator> byId = await services.LoadOperatorByIdAsync(fleet.OperatorId);

        Assert.True(byKey.IsSuccess);
        Assert.Equal(fleet.OperatorId, byKey.Value!.Id);
        Assert.Equal(fleet.OperatorKey + " Transport", byKey.Value.Name);
        Assert.Equal(fleet.OperatorKey, (await services.LoadOperatorByKeyAsync(fleet.OperatorKey)).Value!.OperatorKey);
        Assert.Equal(fleet.OperatorKey, byId.Value!.OperatorKey);
        Assert.Equal(fleet.OperatorId, services.LoadOperatorById(fleet.OperatorId).Value!.Id);
    }

    [Fact]
    public async Task A_malformed_key_or_an_unknown_operator_gives_an_error_response()
    {
        OdooVehicleOperatorServices services = CreateOperatorServices();
        string unknown = Unique("ZZ").Replace("-", "").ToUpperInvariant();

        // An empty key, a key that is too short and a lowercase key each fail, with a message
        // starting Invalid OperatorKey and IsSuccess false.
        foreach (string key in new[] { "", "AB", "Abc" })
        {
            Response<VehicleOperator> response = services.LoadOperatorByKey(key);
            Assert.False(response.IsSuccess);
            Assert.StartsWith("Invalid OperatorKey", response.Message);
        }
        // A lowercase key with a digit is rejected the same way on the async path.
        Assert.StartsWith("Invalid OperatorKey", (await services.LoadOperatorByKeyAsync("ab1")).Message);
        // A well-formed but unknown key gives a different message, with the key in brackets.
        Assert.Equal($"Operator not found [{unknown}]", services.LoadOperatorByKey(unknown).Message);
        Assert.Equal($"Operator not found [{unknown}]", (await services.LoadOperatorByKeyAsync(unknown)).Message);
        // An unknown id reports the id in brackets; the async overload also fails.
        Assert.Equal("OperatorId not found [999999999]", services.LoadOperatorById(999999999).Message);
        Assert.False((await services.LoadOperatorByIdAsync(999999999)).IsSuccess);
    }

    #endregion

    #region Vehicles

    [Fact]
    public async Task Lists_the_vehicles_of_an_operator()
    {
        Fleet fleet = CreateFleet();
        OdooVehicleReadServices readServices = CreateReadServices();
        OdooVehicleServices vehicleServices = CreateVehicleServices();

        // The two listing paths read different models, norvaza rows in the read services and
        // res.partner in the vehicle services, and both must find the one bus.
        MTVehicle fromNorvaza = Assert.Single(readServices.LoadVehiclesByOperator(fleet.OperatorId));
        MTVehicle fromPartner = Assert.Single(vehicleServices.LoadVehiclesByOperator(fleet.OperatorId));

        Assert.Equal(fleet.Bus.Id.ToString(), fromNorvaza.Id);
        Assert.Equal(fleet.Bus.Name, fromNorvaza.Name);
        // The norvaza asset type is converted to the res.partner enum.
        Assert.Equal(AssetTypeResPartnerOdooEnum.BUS, fromNorvaza.AssetType);
        Assert.Equal(fleet.Bus.Id.ToString(), fromPartner.Id);
        Assert.Equal(fleet.OperatorId, fromPartner.OperatorId);
        Assert.Equal(fleet.Bus.Name, Assert.Single(await readServices.LoadVehiclesByOperatorAsync(fleet.OperatorId)).Name);
        Assert.Equal(fleet.Bus.Name, Assert.Single(await vehicleServices.LoadVehiclesByOperatorAsync(fleet.OperatorId)).Name);
    }

    [Fact]
    public void Loads_one_vehicle_with_its_details()
    {
        Fleet fleet = CreateFleet();
        List<MTVehicle> handed = [];

        // The callback receives each loaded vehicle; here it must be called once, with the very
        // instance that is returned.
        MTVehicle? vehicle = CreateReadServices().LoadVehicleWithDetails(fleet.OperatorId, fleet.Bus.Name, handed.Add);

        Assert.NotNull(vehicle);
        Assert.Same(vehicle, Assert.Single(handed));
        Assert.Equal(fleet.OperatorKey, vehicle.OperatorKey);
        Assert.Equal(fleet.VehicleTypeDescription, vehicle.VehicleType);
        // The commission date comes from the contact property string set in CreateFleet.
        Assert.Equal(new DateTime(2024, 3, 15), vehicle.CommissionDate);
        // Vehicle properties merge the -SYS product properties with the contact properties.
        Assert.Contains(vehicle.Properties, p => p.PropertyName == "Brand" && p.Value == "Volvo");
        Assert.Contains(vehicle.Properties, p => p.PropertyName == "commissiondate" && p.Value == "20240315");

        // The fully reserved monitor is no longer in the bus: equipment is the monitor and the router.
        Assert.Equal(2, vehicle.Equipment.Count);
        // The equipment entry of the current monitor is found by its lot id.
        MTVehicleEquipment monitor = Assert.Single(vehicle.Equipment, e => e.LotId == fleet.Bus.MonitorLotId);
        Assert.Equal(fleet.Bus.MonitorSerial, monitor.SerialNo);
        Assert.Equal(fleet.Bus.MonitorNo, monitor.ProductNo);
        Assert.Equal("Monitor 21 inch", monitor.ProductName);
        // The HTML description comes back with its markup removed.
        Assert.Equal("Front display", monitor.ProductDescription);
        Assert.Contains("On-Board Displays", monitor.ProductCategory);
        // Equipment properties combine product-level and lot-level property bags, each keeping its
        // tag.
        Assert.Contains(monitor.Properties, p => p.PropertyName == "ScreenSize" && p.Value == "21" && p.Tag == "Spec");
        Assert.Contains(monitor.Properties, p => p.PropertyName == "IPAddress" && p.Value == "10.0.0.5" && p.Tag == "Config");
        // Equipment without a lot shows - as its serial.
        Assert.Equal("-", Assert.Single(vehicle.Equipment, e => e.LotId == null).SerialNo);
    }

    [Fact]
    public async Task Loads_the_vehicles_of_an_operator_with_monitors_and_commission_dates()
    {
        Fleet fleet = CreateFleet();
        // The second bus stores its date in dashed form, which the reader does not parse, so its
        // CommissionDate stays null.
        Bus second = CreateBus(fleet, 2, "2024-03-15");
        OdooVehicleReadServices services = CreateReadServices();
        List<string> handed = [];

        IList<MTVehicle> vehicles = await services.LoadVehiclesWithDetailsByOperatorAsync(fleet.OperatorId, v => handed.Add(v.Name));

        // The callback sees the vehicles in bus-number order.
        Assert.Equal([fleet.Bus.Name, second.Name], handed);
        MTVehicle first = vehicles.Single(v => v.Name == fleet.Bus.Name);
        MTMonitor monitor = Assert.Single(first.Monitors);
        Assert.Equal((fleet.Bus.MonitorLotId, fleet.Bus.MonitorSerial), (monitor.LotId, monitor.SerialNo));
        Assert.Equal(fleet.Bus.MonitorNo, monitor.ProductNo);
        // ScreenSize and IPAddress are taken from the monitor's product and lot property bags.
        Assert.Equal("21", monitor.ScreenSize);
        Assert.Equal("10.0.0.5", monitor.IPAddress);
        Assert.Equal(new DateTime(2024, 3, 15), first.CommissionDate);
        Assert.Null(vehicles.Single(v => v.Name == second.Name).CommissionDate);

        handed.Clear();
        IList<MTVehicle> sync = services.LoadVehiclesWithDetailsByOperator(fleet.OperatorId, v => handed.Add(v.Name));
        Assert.Equal([fleet.Bus.Name, second.Name], handed);
        // The sync overload loads full equipment for the second bus as well: a monitor and a
        // router.
        Assert.Equal(2, sync.Single(v => v.Name == second.Name).Equipment.Count);
    }

    [Fact]
    public async Task Loads_a_vehicle_by_name()
    {
        Fleet fleet = CreateFleet();
        OdooVehicleReadServices services = CreateReadServices();

        // A single vehicle is loaded by operator id and bus name, and it carries the same detail
        // as the detailed loaders.
        MTVehicle? vehicle = services.LoadVehicleByName(fleet.OperatorId, fleet.Bus.Name);
        MTVehicle? vehicleAsync = await services.LoadVehicleByNameAsync(fleet.OperatorId, fleet.Bus.Name);

        Assert.Equal(fleet.Bus.Id.ToString(), vehicle!.Id);
        Assert.Equal(2, vehicle.Equipment.Count);
        Assert.Equal(new DateTime(2024, 3, 15), vehicle.CommissionDate);
        Assert.Equal(fleet.OperatorKey, vehicleAsync!.OperatorKey);
        Assert.Equal(("21", fleet.Bus.MonitorSerial), (Assert.Single(vehicleAsync.Monitors).ScreenSize, vehicleAsync.Monitors[0].SerialNo));
    }

    [Fact]
    public async Task Converts_the_norvaza_enums_of_a_vehicle()
    {
        Fleet fleet = CreateOperator();
        // Bus 1 carries non-default norvaza values (Customer, Maintenance); bus 2 has no category
        // at all.
        CreateBus(fleet, 1, "20240315", PatnerCategoryNorvazaResPartnerOdooEnum.Customer, ContactStatusNorvazaResPartnerOdooEnum.Maintenance);
        CreateBus(fleet, 2, "20240315", null);

        IList<MTVehicle> vehicles = await CreateReadServices().LoadVehiclesByOperatorAsync(fleet.OperatorId);

        // VehicleNo is read from the digits in the name, so 0001 becomes 1.
        MTVehicle vehicle = vehicles.Single(v => v.VehicleNo == 1);
        Assert.Equal(AssetTypeResPartnerOdooEnum.BUS, vehicle.AssetType);
        Assert.Equal(PatnerCategoryResPartnerOdooEnum.Customer, vehicle.Category);
        Assert.Equal(ContactStatusResPartnerOdooEnum.Maintenance, vehicle.ContactState);
        Assert.Null(vehicles.Single(v => v.VehicleNo == 2).Category);
    }

    [Fact]
    public async Task Loads_the_vehicle_types()
    {
        Fleet fleet = CreateOperator();

        // Other tests add vehicle types too, so the check uses Contains rather than an exact list;
        // both service classes must return the new type.
        Assert.Contains(CreateReadServices().LoadVehicleTypes(), t => t.Id == fleet.VehicleTypeId && t.Description == fleet.VehicleTypeDescription);
        Assert.Contains(await CreateReadServices().LoadVehicleTypesAsync(), t => t.Id == fleet.VehicleTypeId);
        Assert.Contains(CreateVehicleServices().LoadVehicleTypes(), t => t.Id == fleet.VehicleTypeId);
        Assert.Contains(await CreateVehicleServices().LoadVehicleTypesAsync(), t => t.Id == fleet.VehicleTypeId);
    }

    #endregion

    #region Configuration

    [Fact]
    public void Loads_the_configuration_of_a_bus()
    {
        Fleet fleet = CreateFleet();
        OdooVehicleServices services = CreateVehicleServices();

        // The configuration pairs the vehicle with its configuration point, the -INV location of
        // the bus.
        MTVehicleConfiguration? configuration = services.LoadConfiguration(fleet.Bus.Name);

        Assert.Equal(fleet.Bus.Id.ToString(), configuration!.Vehicle!.Id);
        Assert.Equal(fleet.Bus.LocationId, configuration.ConfigurationPoint!.Id);
        // An unknown bus name gives a configuration whose Vehicle is null, not a null
        // configuration.
        Assert.Null(services.LoadConfiguration(Unique("NONE") + "-BUS")!.Vehicle);
        // A name that does not end in -BUS, here the -SYS variant, raises ArgumentException.
        Assert.Throws<ArgumentException>(() => services.LoadConfiguration(fleet.Bus.Name.Replace("-BUS", "-SYS")));
    }

    [Fact]
    public void Loads_equipment_by_serial_number()
    {
        Fleet fleet = CreateFleet();
        OdooVehicleServices services = CreateVehicleServices();

        // Equipment is looked up by lot serial and carries the ids of its lot, product, template
        // and category.
        MTVehicleEquipment? equipment = services.LoadVehicleEquipmentBySerialNo(fleet.Bus.MonitorSerial);

        Assert.Equal(fleet.Bus.MonitorLotId, equipment!.LotId);
        Assert.Equal(fleet.Bus.MonitorId, equipment.ProductId);
        Assert.Equal(fleet.Bus.MonitorTmplId, equipment.ProductTmplId);
        Assert.Equal(fleet.Bus.MonitorCategId, equipment.ProductCategId);
        // An unknown serial gives null.
        Assert.Null(services.LoadVehicleEquipmentBySerialNo(Unique("NONE")));
    }

    [Fact]
    public void Loads_the_details_of_a_configuration_item()
    {
        Fleet fleet = CreateFleet();

        // Details are loaded by lot id; the monitor lot has one property, IPAddress, so exactly
        // one detail is expected.
        MTVehicleConfigurationItemDetails? details = CreateVehicleServices().LoadVehicleConfigurationItemDetails(fleet.Bus.MonitorLotId);

        MTConfigurationItemDetail detail = Assert.Single(details!.Details);
        Assert.Equal(fleet.Bus.MonitorLotId, detail.ConfigurationItemId);
        Assert.Equal(KeyId("IPAddress"), detail.PropertyId);
    }

    #endregion
}
