/*
 * Manages buses as Odoo records over JSON-RPC. Commissioning builds three linked records in order:
 * a stock location under the operator's parent location, a storable product with a bill of
 * materials, and a partner contact that points at both, plus two ir.property rows on that contact.
 * Deletion finds the same records by barcode and removes them in reverse dependency order.
 * Equipment is attached as stock quants at the vehicle's location and read back with product and
 * lot properties. Most operations have sync and async twins that follow the same steps. Lookups
 * use per-instance dictionaries plus the shared cache service.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Abstractions.Extensions;

using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.AppCode;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Utils;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services;

/// <summary>
/// Records are read, created, updated and deleted through the inherited LoadItem/LoadItems,
/// CreateItem, UpdateItem and DeleteItem helpers and their async forms. _cacheService is inherited
/// as well.
/// </summary>
public class OdooVehicleServices : OdooServicesBase, IOdooVehicleMaintenanceServices
{
    #region Declarations

    private readonly IOdooProductServices _odooProductServices;
    private readonly IBillOfMaterialsServices _billOfMaterialsServices;
    private readonly IPropertyServices _propertyServices;
    private readonly ILogger<OdooVehicleServices> _logger;
    private readonly ProductInfoProvider _productInfoProvider;
    private readonly PropertyKeyInfoProvider _propertyKeyInfoProvider;
    /// <summary>
    /// Location cache keyed by location name, ignoring case. DoLoadLocationByName(Async) fill it
    /// one entry at a time and RefreshLocationCache fills it in bulk. Only locations that were
    /// found are stored, and entries stay for the life of this instance.
    /// </summary>
    private readonly ConcurrentDictionary<string, StockLocationOdooModel> _stockLocationCache = new(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// Product cache keyed by product name, ignoring case. DoLoadProductByKey(Async) fill it on
    /// demand and RefreshProductCache fills it in bulk. A name that is not found is not stored, so
    /// a later call queries again.
    /// </summary>
    private readonly ConcurrentDictionary<string, MTProduct> _productCache = new(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// Product property lists keyed by product id, filled only by UpdateWithProductPropertyInfo on
    /// the sync equipment path. A list is loaded once per product id and then shared by every
    /// equipment item with that product.
    /// </summary>
    private readonly ConcurrentDictionary<long, IList<MTProperty>> _equipmentPropertiesCache = new();
    #endregion Declarations

    #region Constructor

    /// <summary>
    /// The two info providers are built here from the injected services rather than injected
    /// themselves. productCategoryServices reaches only the ProductInfoProvider, and the base class
    /// receives the configuration provider, cache service and logger factory.
    /// </summary>
    public OdooVehicleServices(IOdooConfigurationProvider configurationProvider, IOdooProductServices odooProductServices, IOdooProductCategoryServices productCategoryServices, IBillOfMaterialsServices billOfMaterialsServices, IPropertyServices propertyServices, ICacheService cacheService, ILoggerFactory loggerFactory) :
        base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<OdooVehicleServices>();
        _odooProductServices = odooProductServices;
        _billOfMaterialsServices = billOfMaterialsServices;
        _propertyServices = propertyServices;
        _productInfoProvider = new ProductInfoProvider(_odooProductServices, productCategoryServices);
        _propertyKeyInfoProvider = new PropertyKeyInfoProvider(propertyServices);
    }

    #endregion Constructor



    #region Methods


    #region List Vehicles
    /// <summary>
    /// Loads all busses by given operator
    /// </summary>
    /// <param name="operatorId"></param>
    /// <returns></returns>
    public IList<MTVehicle> LoadVehiclesByOperator(long operatorId)
    {
        // Selects partners whose parent is the operator and whose asset type equals BUS, compared
        // as the enum's int value. Contacts made by CommissionBus set ParentId to the operator's
        // Id and XAssetType to BUS, so they match this filter.
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create()
                .And().EqualTo(x => x.ParentId, operatorId).EqualTo(x => x.XAssetType, (int) AssetTypeResPartnerOdooEnum.BUS);

        IList<ResPartnerOdooModel> resPartners = LoadItems(filter);
        // Each matching partner becomes one MTVehicle. No match gives an empty list.
        return resPartners.Select(item => new MTVehicle(item)).ToList();
    }

    /// <summary>
    /// Loads all busses by given operator
    /// </summary>
    /// <param name="operatorId"></param>
    /// <returns></returns>
    public async Task<IList<MTVehicle>> LoadVehiclesByOperatorAsync(long operatorId)
    {
        // Same filter as the sync overload. Only the load is awaited.
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create()
                .And().EqualTo(x => x.ParentId, operatorId).EqualTo(x => x.XAssetType, (int) AssetTypeResPartnerOdooEnum.BUS);

        IList<ResPartnerOdooModel> resPartners = await LoadItemsAsync(filter);
        return resPartners.Select(item => new MTVehicle(item)).ToList();

    }
    #endregion List Vehicles

    #region Commission Vehicle


    /// <summary>
    /// Resolves the operator by its company code and returns null when no record has that code. A
    /// missing ResPartnerId is passed on as 0 to the long overload.
    /// </summary>
    public MTVehicle? CommissionBus(string operatorKey, int busNo)
    {
        NorvazaResPartnerOdooModel? vehicleOperator = LoadItem(OdooFilter<NorvazaResPartnerOdooModel>.Create().EqualTo(x => x.XResCompanyCode, operatorKey));
        return vehicleOperator == null ? null : CommissionBus(vehicleOperator.ResPartnerId.GetValueOrDefault(), busNo);
    }

    /// <summary>
    /// Step order matters: the location id feeds the product, and both ids feed the contact. Each
    /// step writes to Odoo at once, so a failure part way through leaves the earlier records in
    /// place.
    /// </summary>
    public MTVehicle CommissionBus(long operatorId, int busNo)
    {
        // Runs before any lookup or write, so a bus number out of range creates nothing.
        ValidateBusNo(busNo);
        // The null-forgiving operator only silences the compiler. If no partner has this id,
        // reading vehicleOperator.CompanyId below throws NullReferenceException.
        ResPartnerOdooModel vehicleOperator = DoLoadResPartnerOdooModelById(operatorId)!;
        // The operator key feeds every VehicleIdBuilder call. DeleteBus rebuilds the same names
        // from the same key to find these records again.
        string              operatorKey     = DoLoadOperatorKey(operatorId);
        long                locationId      = DoCreateVehicleLocation(VehicleIdBuilder.BuildLocationKey(operatorKey, busNo), operatorKey);
        long                productId       = DoCreateVehicleProduct(VehicleIdBuilder.BuildProductKey(operatorKey, busNo), vehicleOperator.CompanyId, locationId);
        long                contactId       = DoCreateVehicleContact(VehicleIdBuilder.BuildVehicleName(operatorKey, busNo), vehicleOperator, productId, locationId);
        // Reloads the new contact by id, so the returned vehicle reflects what Odoo stored rather
        // than the model that was sent.
        return new MTVehicle(DoLoadResPartnerOdooModelById(contactId)!);
    }

    /// <summary>
    /// Awaits each step in the same order as CommissionBus, so every id exists before the next
    /// record refers to it.
    /// </summary>
    public async Task<MTVehicle> CommissionBusAsync(long operatorId, int busNo)
    {
        ValidateBusNo(busNo);
        ResPartnerOdooModel vehicleOperator = (await DoLoadResPartnerOdooModelByIdAsync(operatorId))!;
        string              operatorKey     = await DoLoadOperatorKeyAsync(operatorId);
        long                locationId      = await DoCreateVehicleLocationAsync(VehicleIdBuilder.BuildLocationKey(operatorKey, busNo), operatorKey);
        long                productId       = await DoCreateVehicleProductAsync(VehicleIdBuilder.BuildProductKey(operatorKey, busNo), vehicleOperator.CompanyId, locationId);
        long                contactId       = await DoCreateVehicleContactAsync(VehicleIdBuilder.BuildVehicleName(operatorKey, busNo), vehicleOperator, productId, locationId);
        return new MTVehicle((await DoLoadResPartnerOdooModelByIdAsync(contactId))!);
    }

    /// <summary>
    /// Accepts bus numbers 0 through 9999 inclusive. For example, 9999 passes, while 10000 or -1
    /// throw NotImplementedException with the number in the message.
    /// </summary>
    private static void ValidateBusNo(int busNo)
    {
        if (busNo > 9999 || busNo < 0)
        {
            throw new NotImplementedException($"NOT HANDLING BUS nr of 10000 or less then zero [{busNo}]");
        }
    }

    /// <summary>
    /// Finds the parent location whose Name equals the operator code and throws
    /// OdooConfigurationException when there is none. It then creates the vehicle location as a
    /// child of that parent and returns the id from CreateItem.
    /// </summary>
    private long DoCreateVehicleLocation(string locationKey, string operatorCode)
    {
        OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, operatorCode);

        StockLocationOdooModel? parentLocation = LoadItem(filter);
        if (parentLocation == null)
        {
            throw new OdooConfigurationException("Could not find a parent location for " + operatorCode);
        }

        OdooDictionaryModel<StockLocationOdooModel> locationModel = CreateStockLocationDictionaryModel(locationKey, parentLocation);
        long result =  CreateItem<StockLocationOdooModel>(locationModel);
        return result;
    }

    /// <summary>
    /// Async twin of DoCreateVehicleLocation with the same parent lookup and exception.
    /// </summary>
    private async Task<long> DoCreateVehicleLocationAsync(string locationKey, string operatorCode)
    {
        OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, operatorCode);

        StockLocationOdooModel? parentLocation = await LoadItemAsync(filter);
        if (parentLocation == null)
        {
            throw new OdooConfigurationException("Could not find a parent location for " + operatorCode);
        }

        OdooDictionaryModel<StockLocationOdooModel> locationModel = CreateStockLocationDictionaryModel(locationKey, parentLocation);
        long result = await CreateItemAsync<StockLocationOdooModel>(locationModel);
        return result;
    }

    /// <summary>
    /// The key is written to both Name and Barcode because the code looks the location up both
    /// ways: DoDeleteVehicleLocation by Barcode, and DoLoadLocationByName and the cache by Name.
    /// Company and parent come from the operator's parent location. Usage is set to customer
    /// location.
    /// </summary>
    private static OdooDictionaryModel<StockLocationOdooModel> CreateStockLocationDictionaryModel(string locationKey, StockLocationOdooModel parentLocation)
    {
        OdooDictionaryModel<StockLocationOdooModel> result = OdooDictionaryModel.Create<StockLocationOdooModel>(() => new StockLocationOdooModel()
        {
            Name = locationKey,
            CompanyId = parentLocation.CompanyId,
            LocationId = parentLocation.Id,
            Active = true,
            Barcode = locationKey,
            Comment = "Created as part of vehicle commissioning",
            Usage = LocationTypeStockLocationOdooEnum.CustomerLocation
        });
        return result;
    }
    /// <summary>
    /// Creates the product, then asks the bill-of-materials service for a BOM only when Odoo
    /// returned a non-zero id. The value returned by CreateBomForProduct is discarded.
    /// </summary>
    private long DoCreateVehicleProduct(string productKey, long? companyId, long locationId)
    {
        OdooDictionaryModel<ProductProductOdooModel> model = CreateProductProductDictionaryModel(productKey, companyId, locationId);
        long productId =  CreateItem<ProductProductOdooModel>(model);

        if (productId != 0)
        {
            _ = _billOfMaterialsServices.CreateBomForProduct(productKey, productId);
        }
        return productId;
    }

    /// <summary>
    /// Awaits the product creation, while the BOM call runs synchronously as in
    /// DoCreateVehicleProduct.
    /// </summary>
    private async Task<long> DoCreateVehicleProductAsync(string productKey, long? companyId, long locationId)
    {
        OdooDictionaryModel<ProductProductOdooModel> model = CreateProductProductDictionaryModel(productKey, companyId, locationId);
        long productId = await CreateItemAsync<ProductProductOdooModel>(model);

        if (productId != 0)
        {
            _ = _billOfMaterialsServices.CreateBomForProduct(productKey, productId);
        }
        return productId;
    }
    /// <summary>
    /// The key goes into Name, DisplayName, DefaultCode and Barcode, so DoDeleteVehicleProduct (by
    /// Barcode) and DoLoadProductByKey (by Name) both find this product. The category id, price,
    /// type and policy fields are fixed values written exactly as given here.
    /// </summary>
    private static OdooDictionaryModel<ProductProductOdooModel> CreateProductProductDictionaryModel(string productKey, long? companyId, long locationId)
    {
        OdooDictionaryModel<ProductProductOdooModel> result =
            OdooDictionaryModel.Create<ProductProductOdooModel>(() => new ProductProductOdooModel
            {
                Active = true,
                Name = productKey,
                DisplayName = productKey,
                DefaultCode = productKey,
                Barcode = productKey,
                CategId = 202,
                ListPrice = 1,
                SaleOk = true,
                PurchaseOk = true,
                Color = 0,
                CompanyId = companyId,
                LocationId = locationId,
                DetailedType = ProductTypeProductProductOdooEnum.StorableProduct,
                ServiceType = TrackServiceProductProductOdooEnum.ManuallySetQuantitiesOnOrder,
                InvoicePolicy = InvoicingPolicyProductProductOdooEnum.OrderedQuantities,
                Tracking = TrackingProductProductOdooEnum.NoTracking,
                Type = TypeProductProductOdooEnum.StorableProduct
            });

        return result;
    }
    /// <summary>
    /// Creates the partner first, because both ir.property rows refer to the new contact id in
    /// their ResId. A missing operator company becomes 0 in those two rows, while the partner
    /// itself keeps the nullable CompanyId.
    /// </summary>
    private long DoCreateVehicleContact(string busId, ResPartnerOdooModel vehicleOperator, long productId, long locationId)
    {
        OdooDictionaryModel<ResPartnerOdooModel> resPartnerModel = CreateResPartnerDictionaryModel(busId, vehicleOperator, productId, locationId);
        long contactId =  CreateItem<ResPartnerOdooModel>(resPartnerModel);

        long companyId = vehicleOperator.CompanyId.GetValueOrDefault();
        OdooDictionaryModel<IrPropertyOdooModel> stockLocationPropertyModel= CreateIrPropertyDictionaryModelForStockLocation(companyId, contactId, locationId);
        CreateItem<IrPropertyOdooModel>(stockLocationPropertyModel);

        OdooDictionaryModel<IrPropertyOdooModel> barCodePropertyModel = CreateIrPropertyDictionaryModelForBarCode(companyId, contactId, busId);
        CreateItem<IrPropertyOdooModel>(barCodePropertyModel);

        return contactId;
    }

    /// <summary>
    /// Async twin of DoCreateVehicleContact. It creates the same three records in the same order.
    /// </summary>
    private async Task<long> DoCreateVehicleContactAsync(string busId, ResPartnerOdooModel vehicleOperator, long productId, long locationId)
    {
        OdooDictionaryModel<ResPartnerOdooModel> resPartnerModel = CreateResPartnerDictionaryModel(busId, vehicleOperator, productId, locationId);
        long contactId = await CreateItemAsync<ResPartnerOdooModel>(resPartnerModel);

        long companyId = vehicleOperator.CompanyId.GetValueOrDefault();
        OdooDictionaryModel<IrPropertyOdooModel> stockLocationPropertyModel = CreateIrPropertyDictionaryModelForStockLocation(companyId, contactId, locationId);
        await CreateItemAsync<IrPropertyOdooModel>(stockLocationPropertyModel);

        OdooDictionaryModel<IrPropertyOdooModel> irPropertyModel = CreateIrPropertyDictionaryModelForBarCode(companyId, contactId, busId);
        await CreateItemAsync<IrPropertyOdooModel>(irPropertyModel);





        return contactId;
    }

    /// <summary>
    /// The vehicle contact copies company, timezone and the full address from the operator.
    /// ParentId and CommercialPartnerId both point at the operator, and XProductLinkId ties the
    /// contact to the vehicle product. CategoryId is a fixed one-element id array.
    /// </summary>
    private static OdooDictionaryModel<ResPartnerOdooModel> CreateResPartnerDictionaryModel(string busId, ResPartnerOdooModel vehicleOperator, long productId, long locationId)
    {
        long[] catId = { 1 };

        OdooDictionaryModel<ResPartnerOdooModel> resPartnerModel = OdooDictionaryModel.Create<ResPartnerOdooModel>(() => new ResPartnerOdooModel
        {
            Name = busId,
            Barcode = busId,
            CompanyId = vehicleOperator.CompanyId,
            Active = true,
            ParentId =vehicleOperator.Id,
            Tz = vehicleOperator.Tz,
            Type = AddressTypeResPartnerOdooEnum.OtherAddress,
            IsCompany = false,
            PartnerShare = true,
            CommercialPartnerId = vehicleOperator.Id,
            XProductLinkId = productId,
            XAssetType = AssetTypeResPartnerOdooEnum.BUS,
            XContactState = ContactStatusResPartnerOdooEnum.Active,
            CategoryId = catId,
            Street = vehicleOperator.Street,
            Street2 = vehicleOperator.Street2,
            Zip = vehicleOperator.Zip,
            City = vehicleOperator.City,
            StateId = vehicleOperator.StateId,
            CountryId = vehicleOperator.CountryId,
            ContactAddressComplete = vehicleOperator.ContactAddressComplete
        });
        return resPartnerModel;
    }
    /// <summary>
    /// ResId and ValueReference use Odoo's "model,id" reference strings. For contactId 42 and
    /// locationId 7 they read "res.partner,42" and "stock.location,7". DoDeleteVehicleProperties
    /// later deletes ir.property rows by this same ResId string.
    /// </summary>
    private static OdooDictionaryModel<IrPropertyOdooModel> CreateIrPropertyDictionaryModelForStockLocation(long companyId, long contactId, long locationId)
    {
        OdooDictionaryModel<IrPropertyOdooModel> stockLocationPropertyModel = OdooDictionaryModel.Create<IrPropertyOdooModel>(() => new IrPropertyOdooModel
        {
            Name = "property_stock_customer",
            CompanyId = companyId,
            FieldsId = 5840,
            ResId = string.Format("res.partner,{0}", contactId),
            Type = TypeIrPropertyOdooEnum.Many2one,
            ValueReference = string.Format("stock.location,{0}", locationId),
        });
        return stockLocationPropertyModel;
    }
    /// <summary>
    /// Stores the bus id as Char text on the same "res.partner,{id}" resource as the stock-location
    /// property. Both rows are removed together on deletion.
    /// </summary>
    private static OdooDictionaryModel<IrPropertyOdooModel> CreateIrPropertyDictionaryModelForBarCode(long companyId, long contactId, string barCode)
    {
        OdooDictionaryModel<IrPropertyOdooModel> irPropertyModel = OdooDictionaryModel.Create<IrPropertyOdooModel>(() => new IrPropertyOdooModel
        {
            Name = "barcode",
            CompanyId = companyId,
            FieldsId = 16662,
            ResId = string.Format("res.partner,{0}", contactId),
            Type = TypeIrPropertyOdooEnum.Char,
            ValueText = barCode,
        });
        return irPropertyModel;
    }
    #endregion Commission Vehicle

    #region Add Equipment

    /// <summary>
    /// The serial number must resolve to a lot and product before anything is written. A quant of
    /// quantity 1 then places that lot at the vehicle's location, and the vehicle is reloaded with
    /// all equipment found there.
    /// </summary>
    public MTVehicle AddEquipment(string busId, string serialNo)
    {
        MTVehicleEquipment     equipment = DoLoadEquipmentBySerialNo(serialNo) ?? throw new OdooConfigurationException("Could not find the serial no " + serialNo);
        // The location name is derived from the bus id. If no location has that name, reading
        // location.Id below throws NullReferenceException, because the null-forgiving operator
        // does not check anything.
        StockLocationOdooModel location  = DoLoadLocationByName(VehicleIdBuilder.BuildLocationKeyFromBusId(busId))!;
        // This stock quant is what DoLoadVehicleEquipment later reads back. The item counts as
        // fitted while the quant's available quantity is above zero.
        CreateItem(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = location.Id, ProductId = equipment.ProductId, LotId = equipment.LotId, CompanyId = equipment.CompanyId, Quantity = 1 }));

        // The vehicle is found by partner Name equal to busId, which matches how commissioning
        // names the contact with BuildVehicleName.
        MTVehicle vehicle = new MTVehicle(DoLoadResPartnerOdooModelByName(busId)!);
        // The sync path takes property keys from the PropertyKeyInfoProvider, and every equipment
        // item at the location goes into vehicle.Equipment.
        DoUpdateVehicleWithEquipment(vehicle, location, _propertyKeyInfoProvider.GetKeys());
        return vehicle;
    }

    /// <summary>
    /// Differs from AddEquipment: the serial lookup stays synchronous, property keys come from
    /// _propertyServices.LoadPropertyKeysAsync, and only items that report IsMonitor() are added,
    /// as MTMonitor, to vehicle.Monitors.
    /// </summary>
    public async Task<MTVehicle> AddEquipmentAsync(string busId, string serialNo)
    {
        MTVehicleEquipment     equipment = DoLoadEquipmentBySerialNo(serialNo) ?? throw new OdooConfigurationException("Could not find the serial no " + serialNo);
        StockLocationOdooModel location  = (await DoLoadLocationByNameAsync(VehicleIdBuilder.BuildLocationKeyFromBusId(busId)))!;
        await CreateItemAsync(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = location.Id, ProductId = equipment.ProductId, LotId = equipment.LotId, CompanyId = equipment.CompanyId, Quantity = 1 }));

        MTVehicle vehicle = new MTVehicle((await DoLoadResPartnerOdooModelByNameAsync(busId))!);
        await DoUpdateVehicleWithEquipmentAsync(vehicle, location, await _propertyServices.LoadPropertyKeysAsync());
        return vehicle;
    }

    #endregion Add Equipment

    #region Delete Vehicle

    /// <summary>
    /// Deletes in reverse dependency order: contact, then product, then location. Each step returns
    /// true whether or not its record existed, so the &amp;&amp; chain always runs all three and
    /// the result is always true. A missing record is skipped without error.
    /// </summary>
    public bool DeleteBus(long operatorId, int busNo)
    {
        string operatorKey = DoLoadOperatorKey(operatorId);
        return DoDeleteVehicleContact(VehicleIdBuilder.BuildVehicleName(operatorKey, busNo))
            && DoDeleteVehicleProduct(VehicleIdBuilder.BuildProductKey(operatorKey, busNo))
            && DoDeleteVehicleLocation(VehicleIdBuilder.BuildLocationKey(operatorKey, busNo));
    }

    /// <summary>
    /// Same order as DeleteBus. The &amp;&amp; expression is a plain bool, so the Task&lt;bool?&gt;
    /// never carries null.
    /// </summary>
    public async Task<bool?> DeleteAsync(long operatorId, int busNo)
    {
        string operatorKey = await DoLoadOperatorKeyAsync(operatorId);
        return await DoDeleteVehicleContactAsync(VehicleIdBuilder.BuildVehicleName(operatorKey, busNo))
            && await DoDeleteVehicleProductAsync(VehicleIdBuilder.BuildProductKey(operatorKey, busNo))
            && await DoDeleteVehicleLocationAsync(VehicleIdBuilder.BuildLocationKey(operatorKey, busNo));
    }

    /// <summary>
    /// Finds the location by Barcode, which commissioning set equal to its name. It deletes only
    /// the single record LoadItem returns and returns true either way.
    /// </summary>
    private bool DoDeleteVehicleLocation(string locationKey)
    {
        OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Barcode, locationKey);

        StockLocationOdooModel? location = LoadItem(filter);
        if (location != null)
        {
            DeleteItem<StockLocationOdooModel>(location.Id);
        }
        return true;
    }
    private async Task<bool> DoDeleteVehicleLocationAsync(string locationKey)
    {
        OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Barcode, locationKey);

        StockLocationOdooModel? location = await LoadItemAsync(filter);
        if (location != null)
        {
            await DeleteItemAsync<StockLocationOdooModel>(location.Id);
        }
        return true;
    }

    /// <summary>
    /// Product properties and BOMs are removed before the product itself. Those two service calls
    /// are synchronous on both the sync and async paths.
    /// </summary>
    private bool DoDeleteVehicleProduct(string productKey)
    {
        OdooFilter<ProductProductOdooModel> productFilter = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Barcode, productKey);
        ProductProductOdooModel? product = LoadItem(productFilter);
        if (product != null)
        {
            _odooProductServices.DeleteProductProperties(product.Id);
            _billOfMaterialsServices.DeleteProductBoms(product.Id);
            DeleteItem<ProductProductOdooModel>(product.Id);
        }
        return true;
    }

    private async Task<bool> DoDeleteVehicleProductAsync(string productKey)
    {
        OdooFilter<ProductProductOdooModel> productFilter = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Barcode, productKey);
        ProductProductOdooModel? product = await LoadItemAsync(productFilter);
        if (product != null)
        {
            _odooProductServices.DeleteProductProperties(product.Id);
            _billOfMaterialsServices.DeleteProductBoms(product.Id);
            await DeleteItemAsync<ProductProductOdooModel>(product.Id);
        }
        return true;
    }



    /// <summary>
    /// Finds the contact by Barcode, which commissioning set to the vehicle name. Its property bags
    /// and ir.property rows are deleted first, then the partner.
    /// </summary>
    private bool DoDeleteVehicleContact(string busId)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Barcode, busId);
        ResPartnerOdooModel? resPartner = LoadItem(filter);
        if (resPartner != null)
        {
            DoDeleteVehicleProperties(resPartner.Id);
            DeleteItem<ResPartnerOdooModel>(resPartner.Id);
        }
        return true;
    }
    /// <summary>
    /// Two clean-up passes, one delete call per record: contact property bags linked by PartnerId,
    /// then ir.property rows whose ResId is "res.partner,{partnerId}". That second pass covers both
    /// rows written during commissioning.
    /// </summary>
    private void DoDeleteVehicleProperties(long partnerId)
    {
        OdooFilter<ContactPropertyBagOdooModel> contactPropertyFilter = OdooFilter<ContactPropertyBagOdooModel>.Create().EqualTo(x => x.PartnerId, partnerId);
        IList<ContactPropertyBagOdooModel> contactProperties = LoadItems(contactPropertyFilter);
        foreach (ContactPropertyBagOdooModel contactProperty in contactProperties)
        {
            DeleteItem<ContactPropertyBagOdooModel>(contactProperty.Id);
        }

        OdooFilter<IrPropertyOdooModel> irPropertyFilter = OdooFilter<IrPropertyOdooModel>.Create().EqualTo(x => x.ResId, $"res.partner,{partnerId}");
        IList<IrPropertyOdooModel> irProperties = LoadItems(irPropertyFilter);
        foreach (IrPropertyOdooModel irProperty in irProperties)
        {
            DeleteItem<IrPropertyOdooModel>(irProperty.Id);
        }
    }

    /// <summary>
    /// The partner load and delete are awaited, while the property clean-up runs synchronously
    /// through DoDeleteVehicleProperties.
    /// </summary>
    private async Task<bool> DoDeleteVehicleContactAsync(string busId)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Barcode, busId);
        ResPartnerOdooModel? resPartner = await LoadItemAsync(filter);
        if (resPartner != null)
        {
            DoDeleteVehicleProperties(resPartner.Id);
            await DeleteItemAsync<ResPartnerOdooModel>(resPartner.Id);
        }
        return true;
    }


    #endregion Delete Vehicle



    #region Update Properties
    /// <summary>
    /// Loads vehicle types through the cache, builds a partial partner model from the recognised
    /// properties, and writes it onto the partner whose id is vehicle.Id converted to long.
    /// </summary>
    private void DoUpdateHardwiredProperties(MTVehicle vehicle, IList<MTProperty> properties)
    {
        IList<MTVehicleType> vehicleTypes = LoadVehicleTypes();
        OdooDictionaryModel<ResPartnerOdooModel> model = DoCreateResPartnerOdooModelFromHardwiredProperties(properties, vehicleTypes);
        UpdateItem(vehicle.Id.ToLong(), model);
    }
    private async Task DoUpdateHardwiredPropertiesAsync(MTVehicle vehicle, IList<MTProperty> properties)
    {
        IList<MTVehicleType> vehicleTypes = await LoadVehicleTypesAsync();
        OdooDictionaryModel<ResPartnerOdooModel> model = DoCreateResPartnerOdooModelFromHardwiredProperties(properties, vehicleTypes);
        await UpdateItemAsync(vehicle.Id.ToLong(), model);
    }
    /// <summary>
    /// Maps only two property names, compared case-sensitively with ==: "LicensePlate" goes to
    /// XLicensePlate, and "VehicleType" goes to XVehicleTypeId. Any other property is ignored, and
    /// WriteDate is always set to local DateTime.Now.
    /// </summary>
    private static OdooDictionaryModel<ResPartnerOdooModel> DoCreateResPartnerOdooModelFromHardwiredProperties(IList<MTProperty> properties, IList<MTVehicleType> vehicleTypes)
    {

        OdooDictionaryModel<ResPartnerOdooModel> model = OdooDictionaryModel.Create<ResPartnerOdooModel>(() => new ResPartnerOdooModel
        {
            WriteDate = DateTime.Now

        });

        foreach (MTProperty property in properties)
        {
            if (property.PropertyName == "LicensePlate")
            {
                model.Add(x => x.XLicensePlate, property.Value);
            }

            if (property.PropertyName == "VehicleType")
            {

                // The vehicle type is matched by Name, ignoring case. For example, a value "midi"
                // finds a type named "Midi" with Id 7 and writes 7. A value that matches no type
                // adds nothing, so the partner's existing type stays.
                MTVehicleType? vehicleType = vehicleTypes.FirstOrDefault(item => string.Compare(item.Name, property.Value, StringComparison.InvariantCultureIgnoreCase) == 0);
                if (vehicleType != null)
                {
                    model.Add(x => x.XVehicleTypeId, vehicleType.Id);
                }
            }
        }
        return model;
    }
    /// <summary>
    /// An existing property matches when its Tag is equal ignoring case and its PropertyNameId is
    /// equal. For example, Tag "Front" with key 3 updates an existing "front"/3 entry, while Tag
    /// "Front" with key 4 adds a new bag.
    /// </summary>
    private void DoAddOrUpdateVehicleProperties(long vehicleId, long? companyId, IList<MTProperty> vehicleProperties, MTProperty sourceProperty)
    {
        MTProperty? foundProperty = vehicleProperties.FirstOrDefault(item => string.Compare(item.Tag, sourceProperty.Tag, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                                                             item.PropertyNameId == sourceProperty.PropertyNameId);

        //found existing => update it
        if (foundProperty != null)
        {
            DoUpdateVehicleProperty(vehicleId, foundProperty, sourceProperty);
            return;
        }



        //not found => Add it
        DoAddVehicleProperty(vehicleId, companyId, sourceProperty);
    }

    /// <summary>
    /// Same matching rule as the sync version, written as if/else instead of an early return.
    /// </summary>
    private async Task DoAddOrUpdateVehiclePropertiesAsync(long vehicleId, long? companyId, IList<MTProperty> vehicleProperties, MTProperty sourceProperty)
    {
        MTProperty? foundProperty = vehicleProperties.FirstOrDefault(item => string.Compare(item.Tag, sourceProperty.Tag, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                                                             item.PropertyNameId == sourceProperty.PropertyNameId);

        //found existing => update it
        if (foundProperty != null)
        {
            await DoUpdateVehiclePropertyAsync(vehicleId, foundProperty, sourceProperty);
        }
        else
        {
            await DoAddVehiclePropertyAsync(vehicleId, companyId, sourceProperty);
        }
    }
    /// <summary>
    /// Creates a new contact property bag for the vehicle that carries the source property's key,
    /// tag and value under the given company.
    /// </summary>
    private void DoAddVehicleProperty(long vehicleId, long? companyId, MTProperty sourceProperty)
    {
        OdooDictionaryModel<ContactPropertyBagOdooModel> propertyModel = OdooDictionaryModel.Create<ContactPropertyBagOdooModel>(() => new ContactPropertyBagOdooModel()
        {
            CompanyId = companyId,
            KeyId = sourceProperty.PropertyNameId,
            PartnerId = vehicleId,
            Tag = sourceProperty.Tag,
            Value = sourceProperty.Value,
        });

        CreateItem<ContactPropertyBagOdooModel>(propertyModel);
    }

    private async Task DoAddVehiclePropertyAsync(long vehicleId, long? companyId, MTProperty sourceProperty)
    {
        OdooDictionaryModel<ContactPropertyBagOdooModel> propertyModel = OdooDictionaryModel.Create<ContactPropertyBagOdooModel>(() => new ContactPropertyBagOdooModel()
        {
            CompanyId = companyId,
            KeyId = sourceProperty.PropertyNameId,
            PartnerId = vehicleId,
            Tag = sourceProperty.Tag,
            Value = sourceProperty.Value,
        });

        await CreateItemAsync<ContactPropertyBagOdooModel>(propertyModel);
    }
    /// <summary>
    /// Reloads the vehicle's bags with the same key and tag from Odoo and updates only the Value
    /// field. If Odoo returns none, for example because the tag's case differs from the stored one,
    /// nothing is written and no bag is added.
    /// </summary>
    private void DoUpdateVehicleProperty(long vehicleId, MTProperty existingProperty, MTProperty sourceProperty)
    {
        OdooFilter<ContactPropertyBagOdooModel> odooFilter = OdooFilter<ContactPropertyBagOdooModel>.Create().And().EqualTo(x => x.PartnerId, vehicleId).EqualTo(x => x.KeyId, existingProperty.PropertyNameId).EqualTo(x => x.Tag, existingProperty.Tag);
        var currentPropertyBags = LoadItems(odooFilter);
        // Ascending sort by LastUpdate followed by LastOrDefault picks the most recently updated
        // bag. With LastUpdate values 1 May and 3 May, the 3 May bag is updated and any other
        // duplicates stay unchanged.
        ContactPropertyBagOdooModel? currentPropertyBag = currentPropertyBags.ToList().OrderBy(item => item.LastUpdate).ToList().LastOrDefault();
        if (currentPropertyBag == null)
        {
            return;
        }
        OdooDictionaryModel<ContactPropertyBagOdooModel> propertyModel = OdooDictionaryModel.Create<ContactPropertyBagOdooModel>(() => new ContactPropertyBagOdooModel()
        {
            Value = sourceProperty.Value
        });
        
        UpdateItem(currentPropertyBag.Id, propertyModel);
    }

    /// <summary>
    /// Async twin of DoUpdateVehicleProperty with the same selection of the latest bag.
    /// </summary>
    private async Task DoUpdateVehiclePropertyAsync(long vehicleId, MTProperty existingProperty, MTProperty sourceProperty)
    {
        OdooFilter<ContactPropertyBagOdooModel> odooFilter = OdooFilter<ContactPropertyBagOdooModel>.Create().And().EqualTo(x => x.PartnerId, vehicleId).EqualTo(x => x.KeyId, existingProperty.PropertyNameId).EqualTo(x => x.Tag, existingProperty.Tag);
        var currentPropertyBags = await LoadItemsAsync(odooFilter);

        ContactPropertyBagOdooModel? currentPropertyBag = currentPropertyBags.ToList().OrderBy(item => item.LastUpdate).ToList().LastOrDefault();
        if (currentPropertyBag == null)
        {
            return;
        }
        OdooDictionaryModel<ContactPropertyBagOdooModel> propertyModel = OdooDictionaryModel.Create<ContactPropertyBagOdooModel>(() => new ContactPropertyBagOdooModel()
        {
            Value = sourceProperty.Value
        });

        await UpdateItemAsync(currentPropertyBag.Id, propertyModel);
    }

    #endregion Update Properties

    #region Add Product-Property
    /// <summary>
    /// Links a property value to a product and to a specific BOM id and version. CompanyId is the
    /// fixed value written here, not the product's company.
    /// </summary>
    private void DoAddPropertyToProduct(ProductProductOdooModel product, MTBom productBom, MTProperty property)
    {
        OdooDictionaryModel<ProductPropertyBagOdooModel> productPropertyModel = OdooDictionaryModel.Create<ProductPropertyBagOdooModel>(() => new ProductPropertyBagOdooModel()
        {
            DisplayName = property.PropertyName,
            CompanyId = 18,
            ProductId = product.Id,
            BomId = productBom.Id,
            BomVersion = productBom.Version,
            KeyId = property.PropertyNameId,
            ProductTmplId = product.ProductTmplId,
            Value = property.Value,
        });

        CreateItem<ProductPropertyBagOdooModel>(productPropertyModel);
    }
    #endregion Add Product-Property

    #region Load


    /// <summary>
    /// Vehicle types are cached under one fixed key. DoLoadVehicleTypesFromOdoo is evaluated as an
    /// argument, so its Odoo query runs on every call, and GetOrLoad decides which list is
    /// returned.
    /// </summary>
    public IList<MTVehicleType> LoadVehicleTypes()
    {
        string key = "mtvehicletypes";
        return _cacheService.GetOrLoad(key, DoLoadVehicleTypesFromOdoo());
    }

    /// <summary>
    /// Calling DoLoadVehicleTypesFromOdooAsync creates its task before the cache is consulted, so
    /// the load starts whether or not the key is already cached.
    /// </summary>
    public async Task<IList<MTVehicleType>> LoadVehicleTypesAsync()
    {
        string key = "mtvehicletypes";
        var result = await _cacheService.GetOrLoadListAsync(key, DoLoadVehicleTypesFromOdooAsync());
        return result;
    }
    /// <summary>
    /// Reads every vehicle type record with no filter and wraps each as MTVehicleType.
    /// </summary>
    private IList<MTVehicleType> DoLoadVehicleTypesFromOdoo()
    {
        IList<VehicleTypeOdooModel> vehicleTypes = LoadItems<VehicleTypeOdooModel>();
        return vehicleTypes.Select(item => new MTVehicleType(item)).ToList();
    }

    private async Task<IList<MTVehicleType>> DoLoadVehicleTypesFromOdooAsync()
    {
        IList<VehicleTypeOdooModel> vehicleTypes = await LoadItemsAsync<VehicleTypeOdooModel>();
        return vehicleTypes.Select(item => new MTVehicleType(item)).ToList();
    }
    /// <summary>
    /// Exact Name match that returns the single record LoadItem yields, or null.
    /// </summary>
    private ResPartnerOdooModel? DoLoadResPartnerOdooModelByName(string name)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Name, name);
        return LoadItem(filter);
    }
    /// <summary>
    /// Exact Id match, returning null when no partner has that id.
    /// </summary>
    private ResPartnerOdooModel? DoLoadResPartnerOdooModelById(long id)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Id, id);
        return LoadItem(filter);
    }

    private async Task<ResPartnerOdooModel?> DoLoadResPartnerOdooModelByNameAsync(string name)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Name, name);
        ResPartnerOdooModel? resPartnerOdooModel = await LoadItemAsync(filter);
        return resPartnerOdooModel;
    }
    private async Task<ResPartnerOdooModel?> DoLoadResPartnerOdooModelByIdAsync(long id)
    {
        OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Id, id);
        ResPartnerOdooModel? resPartnerOdooModel = await LoadItemAsync(filter);
        return resPartnerOdooModel;
    }
    /// <summary>
    /// The operator record is matched by ResPartnerId. A missing record throws
    /// OdooConfigurationException, while a null XResCompanyCode is passed on as null despite the
    /// null-forgiving operator.
    /// </summary>
    private string DoLoadOperatorKey(long operatorId)
    {
        OdooFilter<NorvazaResPartnerOdooModel> filter = OdooFilter<NorvazaResPartnerOdooModel>.Create().EqualTo(x => x.ResPartnerId, operatorId);
        NorvazaResPartnerOdooModel vehicleOperator = LoadItem(filter) ?? throw new OdooConfigurationException("Could not find the operator " + operatorId);
        return vehicleOperator.XResCompanyCode!;
    }
    private async Task<string> DoLoadOperatorKeyAsync(long operatorId)
    {
        OdooFilter<NorvazaResPartnerOdooModel> filter = OdooFilter<NorvazaResPartnerOdooModel>.Create().EqualTo(x => x.ResPartnerId, operatorId);
        NorvazaResPartnerOdooModel vehicleOperator = await LoadItemAsync(filter) ?? throw new OdooConfigurationException("Could not find the operator " + operatorId);
        return vehicleOperator.XResCompanyCode!;
    }

    /// <summary>
    /// Clears the location cache and refills it with locations whose Name matches Like "-INV".
    /// TryAdd keeps the first of any names that differ only in case. Between Clear and refill,
    /// lookups miss and fall back to an Odoo query.
    /// </summary>
    private void RefreshLocationCache()
    {
        _stockLocationCache.Clear();
        
        OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>
            .Create().Like(x => x.Name, "-INV");

        IList<StockLocationOdooModel> locations = LoadItems(filter);
        
        foreach (StockLocationOdooModel location in locations)
        {
            _ = _stockLocationCache.TryAdd(location.Name, location);
        }
    }


    /// <summary>
    /// Cache first, then an exact Name query. Only a found location is cached, so an unknown name
    /// queries Odoo again on every call. If two threads race, TryAdd keeps whichever result arrives
    /// first.
    /// </summary>
    private StockLocationOdooModel? DoLoadLocationByName(string locationKey)
    {
        if (!_stockLocationCache.TryGetValue(locationKey, out StockLocationOdooModel? result))
        {
            OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>
                .Create().EqualTo(x => x.Name, locationKey);
            result = LoadItem(filter);

            if (result != null)
            {
                _ = _stockLocationCache.TryAdd(locationKey, result);
            }
        }

        return result;

    }



    /// <summary>
    /// Async twin of DoLoadLocationByName with the same caching rules.
    /// </summary>
    private async Task<StockLocationOdooModel?> DoLoadLocationByNameAsync(string locationKey)
    {
        if (!_stockLocationCache.TryGetValue(locationKey, out StockLocationOdooModel? result))
        {
            OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>
                .Create().EqualTo(x => x.Name, locationKey);
            result = await LoadItemAsync(filter);

            if (result != null)
            {
                _ = _stockLocationCache.TryAdd(locationKey, result);
            }
        }

        return result;

    }
    /// <summary>
    /// Clears the product cache and refills it with products whose Name matches Like "-SYS",
    /// wrapped as MTProduct and keyed by Name.
    /// </summary>
    private void RefreshProductCache()
    {
        _productCache.Clear();
        var filter = OdooFilter<ProductProductOdooModel>
            .Create().Like(x => x.Name, "-SYS");

        IList<ProductProductOdooModel> products = LoadItems(filter);
        foreach (ProductProductOdooModel? product in products)
        {
            _ = _productCache.TryAdd(product.Name, new MTProduct(product));
        }
    }
    /// <summary>
    /// Cache first, then an exact Name query. A found product is wrapped once and cached; a missing
    /// one is not, so it is queried again next time.
    /// </summary>
    private MTProduct? DoLoadProductByKey(string productKey)
    {
        if (!_productCache.TryGetValue(productKey, out MTProduct? result))
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Name, productKey);

            ProductProductOdooModel? product = LoadItem(filter);
            if (product != null)
            {
                result = new MTProduct(product);
                _ = _productCache.TryAdd(productKey, result);
            }
        }

        return result;
    }


    /// <summary>
    /// Async twin of DoLoadProductByKey with the same caching rules.
    /// </summary>
    private async Task<MTProduct?> DoLoadProductByKeyAsync(string productKey)
    {
        if (!_productCache.TryGetValue(productKey, out MTProduct? result))
        {
            OdooFilter<ProductProductOdooModel> filter = OdooFilter<ProductProductOdooModel>
                .Create().EqualTo(x => x.Name, productKey);

            ProductProductOdooModel? product = await LoadItemAsync(filter);
            if (product != null)
            {
                result = new MTProduct(product);
                _ = _productCache.TryAdd(productKey, result);
            }
        }

        return result;
    }

    /// <summary>
    /// Product properties are loaded once per product id and then reused from
    /// _equipmentPropertiesCache. A change made in Odoo afterwards is not seen by this instance.
    /// </summary>
    private void UpdateWithProductPropertyInfo(MTVehicleEquipment equipmentItem ,IList<MTPropertyKey> propertyKeys)
    {
        if (!_equipmentPropertiesCache.TryGetValue(equipmentItem.ProductId, out IList<MTProperty>? productProperties))
        {
            productProperties = _odooProductServices.LoadProductPropertyInfo(equipmentItem.ProductId);
            _equipmentPropertiesCache.TryAdd(equipmentItem.ProductId, productProperties);
        }


        equipmentItem.Properties.UpdateFrom(productProperties, propertyKeys);
    }

    /// <summary>
    /// Every item with stock at the location goes into vehicle.Equipment. Product-level properties
    /// are applied first and lot-level properties second.
    /// </summary>
    private void DoUpdateVehicleWithEquipment(MTVehicle vehicle, StockLocationOdooModel location , IList<MTPropertyKey> propertyKeys)
    {
        IList<MTVehicleEquipment> equipment = DoLoadVehicleEquipment(location.Id);
        foreach (MTVehicleEquipment equipmentItem in equipment)
        {

            UpdateWithProductPropertyInfo(equipmentItem, propertyKeys);
            UpdateWithLotPropertyInfo(equipmentItem, propertyKeys);
            vehicle.Equipment.Add(equipmentItem);
        }
    }


    /// <summary>
    /// Only items that report IsMonitor() are kept. Each is wrapped as MTMonitor, enriched with
    /// product and then lot properties without any caching, and added to vehicle.Monitors, so other
    /// equipment is dropped.
    /// </summary>
    private async Task DoUpdateVehicleWithEquipmentAsync(MTVehicle vehicle, StockLocationOdooModel location, IList<MTPropertyKey> propertyKeys)
    {
        IList<MTVehicleEquipment> equipment = await DoLoadVehicleEquipmentAsync(location.Id);
        foreach (MTVehicleEquipment equipmentItem in equipment)
        {
            if (equipmentItem.IsMonitor())
            {
                MTMonitor monitor = new MTMonitor(equipmentItem);

                    await UpdateWithProductPropertyInfoAsync(monitor, propertyKeys);
                    await UpdateWithLotPropertyInfoAsync(monitor, propertyKeys);


                vehicle.Monitors.Add(monitor);
            }

        }
    }

    /// <summary>
    /// Loads the product's property list on every call and merges it into the vehicle's properties
    /// through the given keys.
    /// </summary>
    private void DoUpdateVehicleWithProductProperties(MTVehicle vehicle, MTProduct product, IList<MTPropertyKey> propertyKeys)
    {
        IList<MTProperty> productPropertyInfo = _odooProductServices.LoadProductPropertyInfo(product.Id);
        vehicle.Properties.UpdateFrom(productPropertyInfo, propertyKeys);

    }

    /// <summary>
    /// Returns without loading when no product is given. Otherwise it does the same as
    /// DoUpdateVehicleWithProductProperties.
    /// </summary>
    private async Task DoUpdateVehicleWithProductPropertiesAsync(MTVehicle vehicle, MTProduct product, IList<MTPropertyKey> propertyKeys)
    {
        if (product == null)
        {
            return;
        }
        IList<MTProperty> productPropertyInfo = await _odooProductServices.LoadProductPropertyInfoAsync(product.Id);
        vehicle.Properties.UpdateFrom(productPropertyInfo, propertyKeys);
    }

    /// <summary>
    /// Loads the vehicle's own property bags, merges them, and then reads the commission date from
    /// the same list.
    /// </summary>
    private void DoUpdateVehicleWithProperties(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys)
    {
        IList<MTProperty> busPropertyInfo = DoLoadVehicleProperties(vehicle.Id ); 
        vehicle.Properties.UpdateFrom(busPropertyInfo, propertyKeys);
        DoUpdateVehicleWithCommissionDate(vehicle, propertyKeys, busPropertyInfo);
    }
    private async Task DoUpdateVehicleWithPropertiesAsync(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys)
    {
        IList<MTProperty> busPropertyInfo = await DoLoadVehiclePropertiesAsync(vehicle.Id);
        vehicle.Properties.UpdateFrom(busPropertyInfo, propertyKeys);
        DoUpdateVehicleWithCommissionDate(vehicle, propertyKeys, busPropertyInfo);
    }

    /// <summary>
    /// The value is looked up under "commissiondate" through the property keys. CommissionDate
    /// changes only when a date is found, so an existing value survives a missing or empty entry.
    /// </summary>
    private static void DoUpdateVehicleWithCommissionDate(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys, IList<MTProperty> propertyInfo)
    {
        DateTime? commissionDate = propertyInfo.GetNullableDateValue(propertyKeys, "commissiondate");
        if (commissionDate.HasValue)
        {
            vehicle.CommissionDate = commissionDate;
        }
    }

    /// <summary>
    /// Each quant at the location becomes one equipment item, enriched by two product queries, a
    /// category lookup and a lot query. That makes several round trips per quant.
    /// </summary>
    private IList<MTVehicleEquipment> DoLoadVehicleEquipment(long locationId)
    {
        List<MTVehicleEquipment> result = new();
        OdooFilter<StockQuantOdooModel> stockQuantFilter = OdooFilter<StockQuantOdooModel>.Create()
            .EqualTo(x => x.LocationId, locationId);

        IList<StockQuantOdooModel> stockQuants = LoadItems(stockQuantFilter);
        foreach (StockQuantOdooModel stockItem in stockQuants)
        {
            var resultItem = new MTVehicleEquipment(stockItem);
            UpdateWithProductInfo(resultItem);
            UpdateWithSerialNo(resultItem);


            // Quants with zero or negative available quantity are left out and only logged. An
            // item that was fitted and later moved away can still leave such a quant behind.
            if (resultItem.AvailableQuantity > 0)
            {
                result.Add(resultItem);
            }
            else
            {
                _logger.LogInformation("Equipment with SerialNo [{serialno}] is no longer in the vehicle. -> equipmentItem = [{equipmentitem}]", resultItem.SerialNo, resultItem);

            }
        }
        return result;
    }
    /// <summary>
    /// Looks up the lot by LotId. The first lot's Name becomes the serial number; with no lot the
    /// serial number is "-" and a warning is logged.
    /// </summary>
    private void UpdateWithSerialNo(MTVehicleEquipment vehicleEquipment)
    {
        OdooFilter<StockProductionLotOdooModel> filter =
            OdooFilter<StockProductionLotOdooModel>.Create().EqualTo(x => x.Id, vehicleEquipment.LotId);
        IList<StockProductionLotOdooModel> lots = LoadItems(filter);

        if (lots.Count > 0)
        {
            vehicleEquipment.SerialNo = lots[0].Name;
            return;
        }

        vehicleEquipment.SerialNo = "-";
        _logger.LogWarning("Not able to locate serial no for vehicle equipment. [{vehicleEquipment}]", vehicleEquipment);


    }

    /// <summary>
    /// Product details come from ProductInfoProvider.GetProductInfoAsync instead of
    /// UpdateWithProductInfo, while the serial lookup stays synchronous. Items are kept on the same
    /// quantity rule as the sync version.
    /// </summary>
    private async Task<IList<MTVehicleEquipment>> DoLoadVehicleEquipmentAsync(long locationId)
    {
        List<MTVehicleEquipment> result = new();
        OdooFilter<StockQuantOdooModel> stockQuantFilter = OdooFilter<StockQuantOdooModel>.Create()
            .EqualTo(x => x.LocationId, locationId);

        IList<StockQuantOdooModel> stockQuants = await LoadItemsAsync(stockQuantFilter);
        foreach (StockQuantOdooModel stockItem in stockQuants)
        {
            var resultItem = new MTVehicleEquipment(stockItem);
            ProductInfo productInfo = await _productInfoProvider.GetProductInfoAsync(stockItem.ProductId);
            resultItem.Update(productInfo);
            UpdateWithSerialNo(resultItem);



            if (resultItem.AvailableQuantity > 0)
            {
                result.Add(resultItem);
            }
            else
            {
                _logger.LogInformation("Equipment with SerialNo [{serialno}] is no longer in the vehicle. -> equipmentItem = [{equipmentitem}]", resultItem.SerialNo, resultItem);

            }
        }
        return result;
    }



    /// <summary>
    /// Equipment without a lot id keeps only its product-level properties. Otherwise the lot's
    /// properties are merged in through the given keys.
    /// </summary>
    private void UpdateWithLotPropertyInfo(MTVehicleEquipment equipmentItem, IList<MTPropertyKey> propertyKeys)
    {


        if (!equipmentItem.LotId.HasValue)
        {
            return;
        }

        IList<MTProperty> lotProperties = _odooProductServices.LoadLotPropertyInfo(equipmentItem.LotId.Value);


        equipmentItem.Properties.UpdateFrom(lotProperties, propertyKeys);

    }
    /// <summary>
    /// Loads the monitor's product properties on each call, without the per-product cache used on
    /// the sync path.
    /// </summary>
    private async Task UpdateWithProductPropertyInfoAsync(MTMonitor monitor, IList<MTPropertyKey> propertyKeys)
    {
        IList<MTProperty>? productProperties = await _odooProductServices.LoadProductPropertyInfoAsync(monitor.ProductId);

        monitor.UpdateFromPropertyInfo(productProperties, propertyKeys);

    }
    /// <summary>
    /// A monitor without a lot id gets no lot properties. Otherwise they are loaded and merged like
    /// product properties.
    /// </summary>
    private async Task UpdateWithLotPropertyInfoAsync(MTMonitor monitor, IList<MTPropertyKey> propertyKeys)
    {
        if (!monitor.LotId.HasValue)
        {
            return;
        }

        IList<MTProperty> lotProperties = await _odooProductServices.LoadLotPropertyInfoAsync(monitor.LotId.Value);


        monitor.UpdateFromPropertyInfo(lotProperties, propertyKeys);

    }


    /// <summary>
    /// Property bags are matched by PartnerId against the vehicle id passed as a string, and each
    /// bag becomes one MTProperty.
    /// </summary>
    private IList<MTProperty> DoLoadVehicleProperties(string vehicleId)
    {
        OdooFilter<ContactPropertyBagOdooModel> resPartnerPropertyFilter = OdooFilter<ContactPropertyBagOdooModel>.Create().EqualTo(x => x.PartnerId, vehicleId);
        IList<ContactPropertyBagOdooModel> busPropertyInfo = LoadItems(resPartnerPropertyFilter);

        return busPropertyInfo.Select(item => new MTProperty(item)).ToList();
    }

    /// <summary>
    /// Async twin of DoLoadVehicleProperties.
    /// </summary>
    private async Task<IList<MTProperty>> DoLoadVehiclePropertiesAsync(string vehicleId)
    {
        OdooFilter<ContactPropertyBagOdooModel> resPartnerPropertyFilter = OdooFilter<ContactPropertyBagOdooModel>.Create().EqualTo(x => x.PartnerId, vehicleId);
        IList<ContactPropertyBagOdooModel> busPropertyInfo = await LoadItemsAsync(resPartnerPropertyFilter);

        return busPropertyInfo.Select(item => new MTProperty(item)).ToList();
    }

    #endregion Load

    #region LoadVehicleEquipmentBySerialNo
    /// <summary>
    /// Loads equipment by serial no
    /// </summary>
    /// <param name="serialNo"></param>
    /// <returns></returns>
    public MTVehicleEquipment? LoadVehicleEquipmentBySerialNo(string serialNo)
    {
        //get from cache if applicable
        long beforeTimestamp = Stopwatch.GetTimestamp();
        // DoLoadEquipmentBySerialNo runs while the arguments are evaluated, before the cache is
        // consulted, so its queries run on every call. The result is stored under a key built from
        // the serial number, and the null-forgiving operator does not stop a null result from
        // being passed on.
        MTVehicleEquipment? result =_cacheService.GetOrLoad($"vehicle.equipmentBySerialNo.{serialNo}", DoLoadEquipmentBySerialNo(serialNo)!);
        // The elapsed time covers both the Odoo lookup and the cache call, truncated to whole
        // milliseconds.
        int elapsedMilliSeconds = (int)Stopwatch.GetElapsedTime(beforeTimestamp).TotalMilliseconds;
        _logger.LogInformation("Loaded Equipment [{serialNo}] in [{elapsedMilliseconds}] - Milliseconds ", serialNo, elapsedMilliSeconds);
        return result;
    }
    /// <summary>
    /// Resolves a serial number in two steps: the lot by Name, then its product by Id. It returns
    /// null for an empty serial number, an unknown lot, or a lot whose product is missing.
    /// </summary>
    private MTVehicleEquipment? DoLoadEquipmentBySerialNo(string serialNo)
    {
        if (string.IsNullOrEmpty(serialNo))
        {
            return null;
        }

        OdooFilter<StockProductionLotOdooModel> stockProductionLotFilter = OdooFilter<StockProductionLotOdooModel>.Create().EqualTo(x => x.Name, serialNo);
        StockProductionLotOdooModel? stockProductionLot = LoadItem(stockProductionLotFilter);
        if (stockProductionLot == null)
        {
            return null;
        }

        OdooFilter<ProductProductOdooModel> productFilter = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Id, stockProductionLot.ProductId);
        ProductProductOdooModel? product = LoadItem(productFilter);
        if (product == null)
        {
            return null;
        }

        // Only ids and the product's template and category are filled in. Names, descriptions and
        // quantities are added later, by UpdateWithProductInfo or the product info provider.
        var result = new MTVehicleEquipment()
        {
            LotId = stockProductionLot.Id,
            ProductId = stockProductionLot.ProductId,
            CompanyId = stockProductionLot.CompanyId,
            ProductTmplId = product.ProductTmplId,
            ProductCategId = product.CategId
        };
        return result;
    }
    #endregion LoadVehicleEquipmentBySerialNo

    #region LoadConfiguration
    /// <summary>
    /// Requires the "-BUS" suffix and throws ArgumentException otherwise. The result is filled step
    /// by step and returned early, so callers must expect a configuration without a Vehicle or
    /// without a ConfigurationPoint.
    /// </summary>
    public MTVehicleConfiguration? LoadConfiguration(string busId)
    {
        if(!busId.EndsWith("-BUS"))
        {
            throw new ArgumentException($"OdooVehicleServices - BusId is incorrectly formatted [{busId}]. Expected [XXX-9999-BUS] ");
        }

        // Replace swaps every occurrence of "-BUS". For example, "ABC-0012-BUS" gives product key
        // "ABC-0012-SYS" and board name "ABC-0012-INV".
        string busProductKey = busId.Replace("-BUS", "-SYS");
        string boardBarcode = busId.Replace("-BUS", "-INV");

        var result = new MTVehicleConfiguration();
        //LOAD VEHICLE
        {
            OdooFilter<ResPartnerOdooModel> filter = OdooFilter<ResPartnerOdooModel>.Create().EqualTo(x => x.Name, busId);
            IList<ResPartnerOdooModel> vehicles = LoadItems(filter);


            // Exactly one partner with this name must exist. With none or several, the empty
            // configuration is returned.
            if(vehicles.Count != 1)
            {
                return result;
            }
            
            result.Vehicle = new MTVehicle(vehicles[0]);
        }

        //LOAD CONFIG BOARD
        {
            OdooFilter<StockLocationOdooModel> filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, boardBarcode);
            IList<StockLocationOdooModel> locations = LoadItems(filter);



            // Exactly one location with the "-INV" name must exist. Otherwise the configuration is
            // returned with only the Vehicle set.
            if (locations.Count != 1)
            {
                return result;
            }


            // The configuration point wraps the board location, and its Id is used to select the
            // stock quants held there.
            result.ConfigurationPoint = new MTVehicleConfigurationPoint(locations[0]);
            long locationId = result.ConfigurationPoint.Id;

            OdooFilter<StockQuantOdooModel> stockQuantFilter = OdooFilter<StockQuantOdooModel>.Create().EqualTo(x => x.LocationId, locationId);
            IList<StockQuantOdooModel> equipment = LoadItems(stockQuantFilter);

        }


        return result;
    }
    #endregion LoadConfiguration

    #region LoadVehicleConfigurationItemDetails
    /// <summary>
    /// The configuration item id is matched against LotId on lot property bags, so it is a lot id.
    /// The result is never null, and no bags give an empty Details list.
    /// </summary>
    public MTVehicleConfigurationItemDetails? LoadVehicleConfigurationItemDetails(long configurationItemId)
    {
        OdooFilter<LotPropertyBagOdooModel> lotPropertyFilter = OdooFilter<LotPropertyBagOdooModel>.Create().EqualTo(x => x.LotId, configurationItemId);
        IList<LotPropertyBagOdooModel> lotProperties = LoadItems(lotPropertyFilter);

        var result = new MTVehicleConfigurationItemDetails();
        foreach (LotPropertyBagOdooModel lotProperty in lotProperties)
        {
            result.Details.Add(new MTConfigurationItemDetail(lotProperty));
        }
        return result;
    }
    #endregion LoadVehicleConfigurationItemDetails

    /// <summary>
    /// Fills the product number and cleaned description from the product variant, the name from its
    /// template, and the category through ProductInfoProvider. If the variant is missing, all of
    /// these fields keep their initial values.
    /// </summary>
    private void UpdateWithProductInfo(MTVehicleEquipment equipmentItem)
    {
        OdooFilter<ProductProductOdooModel> productProductFilter = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Id, equipmentItem.ProductId);
        ProductProductOdooModel? productVariant = LoadItem(productProductFilter);
        if (productVariant != null)
        {
            // DefaultCode and Description may be missing, so OrEmpty is applied before use.
            equipmentItem.ProductNo = productVariant.DefaultCode.OrEmpty();
            equipmentItem.ProductDescription = CleanProductDescription(productVariant.Description.OrEmpty());
        }

        if (productVariant == null)
        {
            return;
        }

        OdooFilter<ProductTemplateOdooModel> productTmplFilter = OdooFilter<ProductTemplateOdooModel>.Create().EqualTo(x => x.Id, productVariant.ProductTmplId);
        ProductTemplateOdooModel? productTmpl = LoadItem(productTmplFilter);
        if (productTmpl != null)
        {
            equipmentItem.ProductName = productTmpl.Name.OrEmpty();
        }


        // The category comes from ProductInfoProvider.GetProductCategory by the variant's category
        // id. When it is found, it replaces ProductCategId with the category's own Id and sets the
        // full category path.
        MTProductCategory? productCategory = _productInfoProvider.GetProductCategory(productVariant.CategId);
        if (productCategory != null)
        {
            equipmentItem.ProductCategId = productCategory.Id;
            equipmentItem.ProductCategory = productCategory.CompleteName;
        }
    }

    /// <summary>
    /// Removes only the exact lowercase tags br, h2 and p, then trims. For example, "&lt;p&gt;Front
    /// &lt;br&gt;screen&lt;/p&gt;" gives "Front screen". Other markup, such as "&lt;strong&gt;" or
    /// "&lt;BR&gt;", stays in the text.
    /// </summary>
    private string CleanProductDescription(string productDescription)
    {
        if (string.IsNullOrEmpty(productDescription) || productDescription == "<p></p>")
        {
            return string.Empty;
        }

        var clearProductDescription = productDescription;
        clearProductDescription = clearProductDescription.Replace("<br>", string.Empty);
        clearProductDescription = clearProductDescription.Replace("</br>", string.Empty);
        clearProductDescription = clearProductDescription.Replace("<h2>", string.Empty);
        clearProductDescription = clearProductDescription.Replace("</h2>", string.Empty);
        clearProductDescription = clearProductDescription.Replace("<p>", string.Empty);
        clearProductDescription = clearProductDescription.Replace("</p>", string.Empty);
        clearProductDescription = clearProductDescription.Trim();
        return clearProductDescription;
    }

    #endregion Methods
}
