/*
 * Loads bus vehicles for an operator from Odoo and fills them in with operator data, vehicle type
 * descriptions, equipment stocked at the vehicle's location, properties of the vehicle's product
 * and the vehicle's own contact property bag. Vehicles are partner records whose parent is the
 * operator and whose asset type is BUS. The location and product are found by keys that
 * VehicleIdBuilder derives from the vehicle name. Detail loads first refill two instance caches of
 * locations and products in bulk, then look each vehicle up there and fall back to a single query
 * on a miss. Synchronous paths attach all equipment; asynchronous paths attach only monitors.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.AppCode;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Utils;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Request;
using System.Collections.Concurrent;
using ProductKeys = System.String;
using LocationKeys = System.String;

namespace Prireto.Integration.Odoo.Services;

public class OdooVehicleReadServices : OdooServicesBase, IOdooVehicleReadServices
{
    private readonly IOdooProductServices _odooProductServices;
    private readonly IPropertyServices _propertyServices;
    private readonly IOdooVehicleOperatorServices _vehicleOperatorServices;
    private readonly ILogger<OdooVehicleReadServices> _logger;

    private readonly ProductInfoProvider _productInfoProvider;
    private readonly PropertyKeyInfoProvider _propertyKeyInfoProvider;

    /// <summary>
    /// Location records keyed by location name, compared case-insensitively, so "Bus1-INV" and
    /// "BUS1-INV" share one entry. TryAdd keeps the first record stored under a key. The cache
    /// belongs to this instance and is emptied by each detail load through RefreshLocationCache.
    /// </summary>
    private readonly ConcurrentDictionary<LocationKeys, StockLocationOdooModel> _stockLocationCache = new ConcurrentDictionary<LocationKeys, StockLocationOdooModel>(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// Products keyed case-insensitively by product name and stored already converted to MTProduct.
    /// RefreshProductCache clears and refills it, and DoLoadProductByKey adds single hits.
    /// </summary>
    private readonly ConcurrentDictionary<ProductKeys, MTProduct> _productCache = new ConcurrentDictionary<ProductKeys, MTProduct>(StringComparer.InvariantCultureIgnoreCase);
    /// <summary>
    /// Product property lists keyed by equipment product id, used only by the synchronous equipment
    /// path. No method in this class clears it, so entries live as long as the service instance.
    /// </summary>
    private readonly ConcurrentDictionary<long, IList<MTProperty>> _equipmentPropertiesCache = new ConcurrentDictionary<long, IList<MTProperty>>();

    /// <summary>
    /// productCategoryServices is used only to build the product info provider and is not stored as
    /// a field.
    /// </summary>
    public OdooVehicleReadServices(IOdooConfigurationProvider configurationProvider, IOdooProductServices odooProductServices, IOdooProductCategoryServices productCategoryServices,
                                   IPropertyServices propertyServices, IOdooVehicleOperatorServices vehicleOperatorServices, ICacheService cacheService, ILoggerFactory loggerFactory) :
        base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<OdooVehicleReadServices>();
        _odooProductServices = odooProductServices;
        _propertyServices = propertyServices;
        _vehicleOperatorServices = vehicleOperatorServices;

        _productInfoProvider = new ProductInfoProvider(_odooProductServices, productCategoryServices);
        _propertyKeyInfoProvider = new PropertyKeyInfoProvider(_propertyServices);
    }

    public MTVehicle? LoadVehicleByName(long operatorId, string vehicleName)
    {
        // The key holds only the vehicle name. Two operators asking for the same name therefore
        // share one cached vehicle.
        var cacheKey = $"vehicle.vehicleByName.{vehicleName}";
        return _cacheService.GetOrLoad(cacheKey, DoLoadVehicleByName(operatorId, vehicleName));
    }

    public async Task<MTVehicle?> LoadVehicleByNameAsync(long operatorId, string vehicleName)
    {
        var result = await DoLoadVehicleByNameAsync(vehicleName);
        return result;
    }

    public IList<MTVehicle> LoadVehiclesByOperator(long operatorId)
    {
        // Returns the basic partner data only, with no operator, type, equipment or property
        // enrichment.
        return DoLoadBasicVehiclesFromOdoo(operatorId);
    }

    public async Task<IList<MTVehicle>> LoadVehiclesByOperatorAsync(long operatorId)
    {
        var result = await DoLoadBasicVehiclesFromOdooAsync(operatorId);
        return result;
    }

    /// <summary>
    /// Each vehicle is fully enriched and then passed to vehicleAction before the next one is
    /// processed. The whole list is returned at the end. If the operator cannot be loaded, the
    /// result is an empty list and the action is never called.
    /// </summary>
    public IList<MTVehicle> LoadVehiclesWithDetailsByOperator(long operatorId, Action<MTVehicle> vehicleAction)
    {
        _logger.LogInformation("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorId=[{operatorId}] => Start ", operatorId);

        var loadOperatorResponse = _vehicleOperatorServices.LoadOperatorById(operatorId);
        if (!loadOperatorResponse.IsSuccess)
        {
            _logger.LogError("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorId=[{operatorId}] -> Operator not found", operatorId);
            return new List<MTVehicle>();
        }
        // The null-forgiving operator relies on a successful response carrying a value.
        var vehicleOperator = loadOperatorResponse.Value!;

        // Load basic data
        var vehicles = DoLoadBasicVehiclesFromOdoo(operatorId);
        // Vehicle types and property keys are loaded once here and reused for every vehicle in the
        // loop.
        var vehicleTypes = LoadVehicleTypes();
        var propertyKeys = _propertyKeyInfoProvider.GetKeys();

        // Refresh cache
        RefreshLocationCache();
        // The caches are refilled before the loop so that most per-vehicle lookups are dictionary
        // hits rather than one query per vehicle.
        RefreshProductCache();

        var index = 0;
        foreach (var vehicle in vehicles)
        {
            // Update operator related info
            vehicle.UpdateFromOperatorModel(vehicleOperator);

            // Update vehicle type info
            vehicle.UpdateWithVehicleTypeDescription(vehicleTypes);

            // Update inventory related info
            var locationKey = VehicleIdBuilder.BuildLocationKeyFromBusId(vehicle.Name);
            // A vehicle whose location or product cannot be found is still returned; only that
            // part of the enrichment is skipped.
            var location = DoLoadLocationByName(locationKey);

            // Update product related info
            var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(vehicle.Name);
            var product = DoLoadProductByKey(productKey);

            if (location != null)
            {
                // Enrichment runs in a fixed order: equipment from the location, then product
                // properties, then the vehicle's own properties. The last step also sets the
                // commission date.
                DoUpdateVehicleWithEquipment(vehicle, location, propertyKeys);
            }

            if (product != null)
            {
                DoUpdateVehicleWithProductProperties(vehicle, product, propertyKeys);
            }

            // Update vehicle related info
            DoUpdateVehicleWithProperties(vehicle, propertyKeys);

            // index++ is evaluated as a log argument, so the counter advances even when debug
            // logging is disabled.
            _logger.LogDebug("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorKey=[{operatorId}] -> Loaded Vehicle [{index}] -> vehicleName=[{vehicleName}]", operatorId, index++, vehicle.Name);
            // Any exception thrown by the action propagates and stops the loop, and the list is
            // not returned.
            vehicleAction(vehicle);
        }

        return vehicles;
    }

    /// <summary>
    /// Single-vehicle version of the detail load. It returns null when the operator fails to load
    /// or when no unique vehicle matches the name. It refreshes both caches in full even though it
    /// looks up only one location and one product.
    /// </summary>
    public MTVehicle? LoadVehicleWithDetails(long operatorId, string vehicleName, Action<MTVehicle> vehicleAction)
    {
        var loadOperatorResponse = _vehicleOperatorServices.LoadOperatorById(operatorId);
        if (!loadOperatorResponse.IsSuccess)
        {
            _logger.LogError("OdooVehicleServices.LoadVehicleWithDetails -> OperatorId=[{operatorId}] -> Operator not found", operatorId);
            return null;
        }
        var vehicleOperator = loadOperatorResponse.Value;

        // Load basic data
        var vehicle = DoLoadBasicVehicleFromOdoo(operatorId, vehicleName);
        // DoLoadBasicVehicleFromOdoo yields null unless exactly one partner matches. Both zero and
        // several matches end up here.
        if (vehicle == null)
        {
            return null;
        }

        var vehicleTypes = LoadVehicleTypes();
        var propertyKeys = _propertyKeyInfoProvider.GetKeys();

        // Refresh cache
        RefreshLocationCache();
        RefreshProductCache();

        // Update operator related info
        vehicle.UpdateFromOperatorModel(vehicleOperator);

        // Update vehicle type info
        vehicle.UpdateWithVehicleTypeDescription(vehicleTypes);

        // Update inventory related info
        var locationKey = VehicleIdBuilder.BuildLocationKeyFromBusId(vehicle.Name);
        var location = DoLoadLocationByName(locationKey);

        // Update product related info
        var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(vehicle.Name);
        var product = DoLoadProductByKey(productKey);

        if (location != null)
        {
            DoUpdateVehicleWithEquipment(vehicle, location, propertyKeys);
        }

        if (product != null)
        {
            DoUpdateVehicleWithProductProperties(vehicle, product, propertyKeys);
        }

        // Update vehicle related info
        DoUpdateVehicleWithProperties(vehicle, propertyKeys);

        // Runs after all enrichment steps, immediately before the callback and return, so the
        // action always sees the fully populated vehicle.
        _logger.LogDebug("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorKey=[{operatorId}] -> Loaded Vehicle -> vehicleName=[{vehicleName}]", operatorId, vehicle.Name);
        vehicleAction(vehicle);

        return vehicle;
    }

    /// <summary>
    /// Asynchronous version of the operator detail load. The location cache refresh and the product
    /// lookup still use synchronous queries. Equipment is filtered to monitors and lands in
    /// vehicle.Monitors rather than vehicle.Equipment, and product properties bypass
    /// _equipmentPropertiesCache.
    /// </summary>
    public async Task<IList<MTVehicle>> LoadVehiclesWithDetailsByOperatorAsync(long operatorId, Action<MTVehicle> vehicleAction)
    {
        var loadOperatorResponse = await _vehicleOperatorServices.LoadOperatorByIdAsync(operatorId);
        if (!loadOperatorResponse.IsSuccess)
        {
            _logger.LogError("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorKey=[{operatorKey}] -> Operator not found", operatorId);
            return new List<MTVehicle>();
        }
        var vehicleOperator = loadOperatorResponse.Value;

        // Load Basic Data
        var vehicles = await DoLoadBasicVehiclesFromOdooAsync(operatorId);
        // Shares the cache key "mtvehicletypesbyoperator" with the synchronous LoadVehicleTypes.
        var vehicleTypes = await LoadVehicleTypesAsync();
        var propertyKeys = _propertyKeyInfoProvider.GetKeys();

        // Refresh cache
        RefreshLocationCache();
        RefreshProductCache();

        var index = 0;
        foreach (var vehicle in vehicles)
        {
            // Update operator related info
            vehicle.UpdateFromOperatorModel(vehicleOperator);

            // Update vehicle type info
            vehicle.UpdateWithVehicleTypeDescription(vehicleTypes);

            // Update inventory related info
            var locationKey = VehicleIdBuilder.BuildLocationKeyFromBusId(vehicle.Name);
            var location = await DoLoadLocationByNameAsync(locationKey);

            // Update product related info
            var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(vehicle.Name);
            // Product lookup stays synchronous and goes through the product cache filled just
            // above.
            var product = DoLoadProductByKey(productKey);

            if (location != null)
            {
                await DoUpdateVehicleWithEquipmentAsync(vehicle, location, propertyKeys);
            }

            if (product != null)
            {
                await DoUpdateVehicleWithProductPropertiesAsync(vehicle, product, propertyKeys);
            }

            // Update vehicle related info
            await DoUpdateVehicleWithPropertiesAsync(vehicle, propertyKeys);

            _logger.LogDebug("OdooVehicleServices.LoadVehiclesWithDetailsByOperator -> OperatorKey=[{operatorId}] -> Loaded Vehicle [{index}] -> vehicleName=[{vehicleName}]", operatorId, index++, vehicle.Name);
            vehicleAction(vehicle);
        }

        return vehicles;
    }

    public IList<MTVehicleType> LoadVehicleTypes()
    {
        // The key has no operator part, so one cached list of vehicle types serves every operator.
        var cacheKey = "mtvehicletypesbyoperator";
        return _cacheService.GetOrLoad(cacheKey, DoLoadVehicleTypesFromOdoo());
    }

    public async Task<IList<MTVehicleType>> LoadVehicleTypesAsync()
    {
        var cacheKey = "mtvehicletypesbyoperator";
        var result = await _cacheService.GetOrLoadListAsync(cacheKey, DoLoadVehicleTypesFromOdooAsync());
        return result;
    }

    /// <summary>
    /// Load the bus type definitions from the Odoo Backend
    /// </summary>
    /// <returns>List of vehicle type objects</returns>
    private IList<MTVehicleType> DoLoadVehicleTypesFromOdoo()
    {
        // Loads every vehicle type record without a filter and wraps each in an MTVehicleType.
        var result = LoadItems<VehicleTypeOdooModel>();
        return result.Select((item) =>
        {
            return new MTVehicleType(item);
        })
        .ToList();
    }

    private async Task<IList<MTVehicleType>> DoLoadVehicleTypesFromOdooAsync()
    {
        var result = await LoadItemsAsync<VehicleTypeOdooModel>();

        return result.Select((item) =>
        {
            return new MTVehicleType(item);
        })
        .ToList();
    }

    /// <summary>
    /// This query uses ResPartnerOdooModel and its asset type enum, while the list loaders use the
    /// Norvaza partner model. The three conditions are combined with And, so a partner must have
    /// this parent, the BUS asset type and this exact name.
    /// </summary>
    private MTVehicle? DoLoadBasicVehicleFromOdoo(long operatorId, string vehicleName)
    {
        var filter = OdooFilter<ResPartnerOdooModel>.Create()
                                                        .And()
                                                        .EqualTo(x => x.ParentId, operatorId)
                                                        .EqualTo(x => x.XAssetType, (int) AssetTypeResPartnerOdooEnum.BUS)
                                                        .EqualTo(x => x.Name, vehicleName)
                                                       ;
        
        var partners = LoadItems<ResPartnerOdooModel>(filter);
        // A count other than one yields null, so duplicate names are treated the same as no match.
        if (partners.Count == 1)
        {
            return new MTVehicle(partners[0]);
        }
        return null;
    }

    private IList<MTVehicle> DoLoadBasicVehiclesFromOdoo(long operatorId)
    {
        _logger.LogInformation("OdooVehicleServices.DoLoadBasicVehiclesFromOdoo -> OperatorId=[{operatorId}] -> Start ", operatorId);

        // Every BUS partner whose parent is the operator; an operator with no buses yields an
        // empty list.
        var filter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
                                                        .And()
                                                        .EqualTo(x => x.ParentId, operatorId)
                                                        .EqualTo(x => x.XAssetType, (int) AssetTypeNorvazaResPartnerOdooEnum.BUS)
                                                        ;
        var partners = LoadItems<NorvazaResPartnerOdooModel>(filter);

        _logger.LogInformation("OdooVehicleServices.DoLoadBasicVehiclesFromOdoo -> OperatorId=[{operatorId}] -> Finish [{vehicleCount}] ", operatorId, partners.Count);

        return partners.Select((item) =>
        {
            return new MTVehicle(item);
        })
        .ToList();
    }

    private async Task<IList<MTVehicle>> DoLoadBasicVehiclesFromOdooAsync(long operatorId)
    {
        // Same filter as the synchronous loader, without the start and finish logging.
        var filter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
                                                        .And()
                                                        .EqualTo(x => x.ParentId, operatorId)
                                                        .EqualTo(x => x.XAssetType, (int) AssetTypeNorvazaResPartnerOdooEnum.BUS)

        ;
        var result = await LoadItemsAsync<NorvazaResPartnerOdooModel>(filter);

        return result.Select((item) =>
        {
            return new MTVehicle(item);
        })
        .ToList();
    }

    /// <summary>
    /// Strict loader for a single vehicle: it returns null when the operator, partner, location or
    /// product is missing, unlike the detail loops, which keep a vehicle and skip the missing
    /// parts.
    /// </summary>
    private MTVehicle? DoLoadVehicleByName(long operatorId, string vehicleName)
    {
        var loadOperatorResponse = _vehicleOperatorServices.LoadOperatorById(operatorId);
        if (!loadOperatorResponse.IsSuccess)
        {
            _logger.LogError("OdooVehicleServices.DoLoadVehicleByName -> OperatorId=[{operatorId}] -> Operator not found", operatorId);
            return null;
        }
        var vehicleOperator = loadOperatorResponse.Value;

        // The partner is searched by name alone, with no operator or asset type condition. The
        // operator passed in is applied afterwards regardless of the partner's own parent.
        var resPartnerOdooModel = DoLoadResPartnerOdooModelByName(vehicleName);
        if (resPartnerOdooModel == null)
        {
            return null;
        }

        var result = new MTVehicle(resPartnerOdooModel);
        result.UpdateFromOperatorModel(vehicleOperator);

        var vehicleTypes = LoadVehicleTypes();
        result.UpdateWithVehicleTypeDescription(vehicleTypes);

        var locationKey = VehicleIdBuilder.BuildLocationKeyFromBusId(vehicleName);
        var location = DoLoadLocationByName(locationKey);

        if (location == null)
        {
            return null;
        }

        var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(vehicleName);
        // The product is loaded through the product service, not through the _productCache lookup
        // used by the detail loops.
        var product = _odooProductServices.LoadProductByName(productKey);

        if (product == null)
        {
            return null;
        }

        var propertyKeys = _propertyKeyInfoProvider.GetKeys();

        DoUpdateVehicleWithEquipment(result, location, propertyKeys);
        DoUpdateVehicleWithProductProperties(result, product, propertyKeys);
        DoUpdateVehicleWithProperties(result, propertyKeys);

        return result;
    }

    /// <summary>
    /// The operator comes from the partner's ParentId rather than from a caller argument. A partner
    /// without a parent yields null after an error log.
    /// </summary>
    private async Task<MTVehicle?> DoLoadVehicleByNameAsync(string busName)
    {
        var resPartnerModel = await DoLoadResPartnerOdooModelByNameAsync(busName);
        if (resPartnerModel == null)
        {
            return null;
        }

        if (!resPartnerModel.ParentId.HasValue)
        {
            _logger.LogError("OdooVehicleServices.DoLoadVehicleByNameAsync -> BusName[{busName}] does not have a valid operatorId.", busName);
            return null;
        }

        var loadOperatorResponse = await _vehicleOperatorServices.LoadOperatorByIdAsync(resPartnerModel.ParentId.Value);
        if (!loadOperatorResponse.IsSuccess)
        {
            _logger.LogError("OdooVehicleServices.DoLoadVehicleByName -> OperatorId=[{operatorId}] -> Operator not found", resPartnerModel.ParentId);
            return null;
        }

        var vehicleOperator = loadOperatorResponse.Value;

        var result = new MTVehicle(resPartnerModel);
        result.UpdateFromOperatorModel(vehicleOperator);

        var vehicleTypes = await LoadVehicleTypesAsync();
        result.UpdateWithVehicleTypeDescription(vehicleTypes);

        var locationKey = VehicleIdBuilder.BuildLocationKeyFromBusId(busName);
        var location = await DoLoadLocationByNameAsync(locationKey);

        if (location == null)
        {
            return null;
        }

        var productKey = VehicleIdBuilder.BuildProductKeyFromBusId(busName);
        var product = await _odooProductServices.LoadProductByNameAsync(productKey);

        if (product == null)
        {
            return null;
        }

        // Property keys are loaded directly from the property service here, while the other detail
        // paths go through _propertyKeyInfoProvider.
        var propertyKeys = await _propertyServices.LoadPropertyKeysAsync();

        await DoUpdateVehicleWithEquipmentAsync(result, location, propertyKeys);
        await DoUpdateVehicleWithProductPropertiesAsync(result, product, propertyKeys);
        await DoUpdateVehicleWithPropertiesAsync(result, propertyKeys);

        return result;
    }

    /// <summary>
    /// LoadItem returns at most one record; how it handles several matching names is decided in the
    /// base class.
    /// </summary>
    private NorvazaResPartnerOdooModel? DoLoadResPartnerOdooModelByName(string name)
    {
        var filter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
                                                        .EqualTo(x => x.Name, name);
        
        var result = LoadItem<NorvazaResPartnerOdooModel>(filter);
        return result;
    }

    private async Task<NorvazaResPartnerOdooModel?> DoLoadResPartnerOdooModelByNameAsync(string name)
    {
        var filter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
                                                        .EqualTo(x => x.Name, name);
        var result = await LoadItemAsync<NorvazaResPartnerOdooModel>(filter);

        return result;
    }

    /// <summary>
    /// Refresh location cache
    /// </summary>
    private void RefreshLocationCache()
    {
        // Between this Clear and the refill, lookups from concurrent calls on the same instance
        // miss and fall back to single queries.
        _stockLocationCache.Clear();

        var filter = OdooFilter<StockLocationOdooModel>.Create()
                                                          .Like(x => x.Name, "-INV");
        var result = LoadItems<StockLocationOdooModel>(filter);

        foreach (var item in result)
        {
            // Duplicate names, including names that differ only in case, keep the first record
            // returned.
            _stockLocationCache.TryAdd(item.Name!, item);
        }
    }

    /// <summary>
    /// Load stock location by name (=location id)
    /// </summary>
    private StockLocationOdooModel? DoLoadLocationByName(string locationKey)
    {
        // On a miss, one exact-name query is made. A found record is cached for later calls.
        // Not-found results are not cached, so a missing location is queried again every time.
        if (!_stockLocationCache.TryGetValue(locationKey, out var result))
        {
            var filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, locationKey);
            result = LoadItem<StockLocationOdooModel>(filter);

            if (result != null)
            {
                _stockLocationCache.TryAdd(locationKey, result);
            }
        }
        return result;
    }

    private async Task<StockLocationOdooModel?> DoLoadLocationByNameAsync(string locationKey)
    {
        // Same cache-then-query logic as the synchronous lookup, sharing the same dictionary.
        if (!_stockLocationCache.TryGetValue(locationKey, out var result))
        {
            var filter = OdooFilter<StockLocationOdooModel>.Create().EqualTo(x => x.Name, locationKey);
            result = await LoadItemAsync<StockLocationOdooModel>(filter);

            if (result != null)
            {
                _stockLocationCache.TryAdd(locationKey, result);
            }
        }
        return result;
    }

    /// <summary>
    /// Refresh product cache
    /// </summary>
    private void RefreshProductCache()
    {
        _productCache.Clear();

        var filter = OdooFilter<ProductProductOdooModel>.Create()
                                                          .Like(x => x.Name, "-SYS");
        var result = LoadItems<ProductProductOdooModel>(filter);

        foreach (var item in result)
        {
            _productCache.TryAdd(item.Name!, new MTProduct(item));
        }
    }

    private MTProduct? DoLoadProductByKey(string productKey)
    {
        // A miss issues one exact-name query and caches the converted MTProduct if found; a miss
        // stays uncached and returns null.
        if (!_productCache.TryGetValue(productKey, out var result))
        {
            var filter = OdooFilter<ProductProductOdooModel>.Create()
                                                              .EqualTo(x => x.Name, productKey);
            var productReadResult = LoadItem<ProductProductOdooModel>(filter);

            if (productReadResult != null)
            {
                result = new MTProduct(productReadResult);
                _productCache.TryAdd(productKey, result);
            }
        }
        return result;
    }

    /// <summary>
    /// Find the properties for the product for which <paramref name="equipmentItem"/> is the equipment-item. <br />
    /// If found, use it to update the product properties for the <paramref name="equipmentItem"/> object.
    /// </summary>
    /// <param name="equipmentItem">The object that could have product properties. </param>
    /// <param name="propertyKeys">The list of known property keys</param>
    private void UpdateWithProductPropertyInfo(MTVehicleEquipment equipmentItem, IList<MTPropertyKey> propertyKeys)
    {
        // Two threads missing on the same product id may both load it; TryAdd keeps the first
        // list, while each caller still applies the list it loaded itself.
        if (!_equipmentPropertiesCache.TryGetValue(equipmentItem.ProductId, out var propertyInfo))
        {
            propertyInfo = _odooProductServices.LoadProductPropertyInfo(equipmentItem.ProductId);
            _equipmentPropertiesCache.TryAdd(equipmentItem.ProductId, propertyInfo);
        }
        // Product-level properties are applied before lot-level ones, because
        // DoUpdateVehicleWithEquipment calls this method first.
        equipmentItem.Properties.UpdateFrom(propertyInfo, propertyKeys);
    }

    private void DoUpdateVehicleWithEquipment(MTVehicle vehicle, StockLocationOdooModel location, IList<MTPropertyKey> propertyKeys)
    {
        // Each equipment item gets product properties and then lot properties before it is added.
        // The vehicle's Equipment list is appended to and is not cleared first.
        var equipment = DoLoadVehicleEquipment(location.Id);
        foreach (var equipmentItem in equipment)
        {
            UpdateWithProductPropertyInfo(equipmentItem, propertyKeys);
            UpdateWithLotPropertyInfo(equipmentItem, propertyKeys);

            vehicle.Equipment.Add(equipmentItem);
        }
    }

    private async Task DoUpdateVehicleWithEquipmentAsync(MTVehicle vehicle, StockLocationOdooModel location, IList<MTPropertyKey> propertyKeys)
    {
        var equipment = await DoLoadVehicleEquipmentAsync(location.Id);
        foreach (var equipmentItem in equipment)
        {
            // Equipment that is not a monitor is dropped from the asynchronous result entirely.
            if (equipmentItem.IsMonitor())
            {
                // The monitor is built from the equipment item and then receives product and lot
                // properties through its own UpdateFromPropertyInfo.
                var monitor = new MTMonitor(equipmentItem);

                await UpdateWithProductPropertyInfoAsync(monitor, propertyKeys);
                await UpdateWithLotPropertyInfoAsync(monitor, propertyKeys);

                vehicle.Monitors.Add(monitor);
            }
        }
    }

    private void DoUpdateVehicleWithProductProperties(MTVehicle vehicle, MTProduct product, IList<MTPropertyKey> propertyKeys)
    {
        // The product's property list is loaded fresh each call, without the equipment property
        // cache.
        var propertyInfo = _odooProductServices.LoadProductPropertyInfo(product.Id);

        vehicle.Properties.UpdateFrom(propertyInfo, propertyKeys);
    }

    private async Task DoUpdateVehicleWithProductPropertiesAsync(MTVehicle vehicle, MTProduct product, IList<MTPropertyKey> propertyKeys)
    {
        // Guards against a null product even though both callers check for null before calling.
        if (product == null) { return; }

        var propertyInfo = await _odooProductServices.LoadProductPropertyInfoAsync(product.Id);

        vehicle.Properties.UpdateFrom(propertyInfo, propertyKeys);
    }

    private void DoUpdateVehicleWithProperties(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys)
    {
        // vehicle.Id is a string converted to long with 0 as the second argument, so the property
        // bag is queried by that number, for example "1234" becomes 1234.
        var propertyInfo = DoLoadVehicleProperties(StringExtensions.ToLong(vehicle.Id, 0));

        vehicle.Properties.UpdateFrom(propertyInfo, propertyKeys);

        // The commission date is read from the same property list that was just applied to
        // vehicle.Properties.
        DoUpdateVehicleWithCommissionDate(vehicle, propertyKeys, propertyInfo);
    }

    private async Task DoUpdateVehicleWithPropertiesAsync(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys)
    {
        var propertyInfo = await DoLoadVehiclePropertiesAsync(StringExtensions.ToLong(vehicle.Id, 0));

        vehicle.Properties.UpdateFrom(propertyInfo, propertyKeys);

        DoUpdateVehicleWithCommissionDate(vehicle, propertyKeys, propertyInfo);
    }

    private static void DoUpdateVehicleWithCommissionDate(MTVehicle vehicle, IList<MTPropertyKey> propertyKeys, IList<MTProperty> propertyInfo)
    {
        // Looks up the value under the key "commissiondate" in the property list, using the known
        // property keys.
        DateTime? commissionDate = propertyInfo.GetNullableDateValue(propertyKeys, "commissiondate");

        // When the property is absent or yields no date, CommissionDate keeps whatever value the
        // vehicle already had.
        if (commissionDate.HasValue)
        {
            vehicle.CommissionDate = commissionDate.Value;
        }
    }

    private IList<MTVehicleEquipment> DoLoadVehicleEquipment(long locationId)
    {
        var result = new List<MTVehicleEquipment>();

        // Every stock quant at the location becomes one equipment item. Each item then costs
        // separate product, template, category and lot queries.
        var quantFilter = OdooFilter<StockQuantOdooModel>.Create().EqualTo(x => x.LocationId, locationId);
        var quantList = LoadItems<StockQuantOdooModel>(quantFilter);
        foreach (var item in quantList)
        {
            var resultItem = new MTVehicleEquipment(item);
            UpdateWithProductInfo(resultItem);
            UpdateWithSerialNo(resultItem);

            // Only quants with a positive quantity are kept: 1.0 is kept, while 0 or -1 is logged
            // and dropped.
            if (resultItem.AvailableQuantity > .0)             // Consider that since equipment could be removed from the vehicle, a previous empty quantity should be ignored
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

    private void UpdateWithSerialNo(MTVehicleEquipment vehicleEquipment)
    {
        // Resolve Lot ID to serial number
        var serialNoFilter = OdooFilter<StockProductionLotOdooModel>.Create()
                                                                     .EqualTo(x => x.Id, vehicleEquipment.LotId);
        // The lot is looked up by id and the first record's name becomes the serial number.
        var serialNoRecord = LoadItems<StockProductionLotOdooModel>(serialNoFilter);
        if (serialNoRecord.Count > 0)
        {
            vehicleEquipment.SerialNo = serialNoRecord[0].Name.OrEmpty();
        }
        else
        {
            // "-" marks equipment whose lot record could not be found, so SerialNo is never left
            // unset by this method.
            vehicleEquipment.SerialNo = "-";
            _logger.LogWarning("Not able to locate serial no for vehicle equipment. [{vehicleEquipment}]", vehicleEquipment);
        }
    }

    private async Task<IList<MTVehicleEquipment>> DoLoadVehicleEquipmentAsync(long locationId)
    {
        var result = new List<MTVehicleEquipment>();

        var quantFilter = OdooFilter<StockQuantOdooModel>.Create().EqualTo(x => x.LocationId, locationId);
        var quantList = await LoadItemsAsync<StockQuantOdooModel>(quantFilter);
        foreach (var item in quantList)
        {
            var resultItem = new MTVehicleEquipment(item);

            // Product info comes from the provider instead of the per-item product, template and
            // category queries used by UpdateWithProductInfo. The serial number lookup below is
            // still the synchronous query.
            var productInfo = await _productInfoProvider.GetProductInfoAsync(item.ProductId);
            resultItem.Update(productInfo);
            UpdateWithSerialNo(resultItem);

            if (resultItem.AvailableQuantity > .0)             // Consider that since equipment could be removed from the vehicle, a previous empty quantity should be ignored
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

    private void UpdateWithLotPropertyInfo(MTVehicleEquipment equipmentItem, IList<MTPropertyKey> propertyKeys)
    {
        // Equipment without a lot has no lot properties, so only product properties apply to it.
        if (!equipmentItem.LotId.HasValue)
        {
            return;
        }

        // Get properties of lot
        var propertyInfo = _odooProductServices.LoadLotPropertyInfo(equipmentItem.LotId.Value);
        equipmentItem.Properties.UpdateFrom(propertyInfo, propertyKeys);
    }

    private async Task UpdateWithProductPropertyInfoAsync(MTMonitor monitor, IList<MTPropertyKey> propertyKeys)
    {
        var propertyInfo = await _odooProductServices.LoadProductPropertyInfoAsync(monitor.ProductId);

        monitor.UpdateFromPropertyInfo(propertyInfo, propertyKeys);
    }

    private async Task UpdateWithLotPropertyInfoAsync(MTMonitor monitor, IList<MTPropertyKey> propertyKeys)
    {
        // A monitor without a lot keeps only the product properties applied before this call.
        if (!monitor.LotId.HasValue)
        {
            return;
        }

        // Get properties of lot
        var propertyInfo = await _odooProductServices.LoadLotPropertyInfoAsync(monitor.LotId.Value);

        monitor.UpdateFromPropertyInfo(propertyInfo, propertyKeys);
    }

    /// <summary>
    /// Load properties from the res.partner entity related to the vehicle.
    /// </summary>
    private IList<MTProperty> DoLoadVehicleProperties(long vehicleId)
    {
        // Reads every property bag row linked to the partner id; a vehicle with no rows yields an
        // empty list.
        var filter = OdooFilter<ContactPropertyBagOdooModel>.Create().EqualTo(x => x.PartnerId, vehicleId);
        var result = LoadItems<ContactPropertyBagOdooModel>(filter);

        return result.Select((item) =>
        {
            return new MTProperty(item);
        })
        .ToList();
    }
    
    private async Task<IList<MTProperty>> DoLoadVehiclePropertiesAsync(long vehicleId)
    {
        var filter = OdooFilter<ContactPropertyBagOdooModel>.Create().EqualTo(x => x.PartnerId, vehicleId);
        var result = await LoadItemsAsync<ContactPropertyBagOdooModel>(filter);

        return result.Select((item) =>
        {
            return new MTProperty(item);
        })
        .ToList();
    }

    private void UpdateWithProductInfo(MTVehicleEquipment equipmentItem)
    {
        // Get product info of equipment
        var filter = OdooFilter<ProductProductOdooModel>.Create().EqualTo(x => x.Id, equipmentItem.ProductId);
        // Sets the product number and cleaned description first. If the product is not found, the
        // item keeps its defaults and no template or category query is made.
        var productInfo = LoadItem<ProductProductOdooModel>(filter);

        if (productInfo != null)
        {
            equipmentItem.ProductNo = productInfo.DefaultCode.OrEmpty();
            equipmentItem.ProductDescription = CleanProductDescription(productInfo.Description.OrEmpty());
        }

        if (productInfo == null)
        {
            return;
        }

        // Get Product Template Info of equipement
        var templateFilter = OdooFilter<ProductTemplateOdooModel>.Create().EqualTo(x => x.Id, productInfo.ProductTmplId);
        // The template supplies the display name stored in ProductName, which is separate from the
        // product number and description.
        var productTemplateInfo = LoadItem<ProductTemplateOdooModel>(templateFilter);

        if (productTemplateInfo != null)          // Should never be null
        {
            equipmentItem.ProductName = productTemplateInfo.Name.OrEmpty();
        }

        // Get Product Category of Product Template
        var productCategory = _productInfoProvider.GetProductCategory(productInfo.CategId);
        if (productCategory != null) 
        {
            equipmentItem.ProductCategId = productCategory.Id;
            equipmentItem.ProductCategory = productCategory.CompleteName;
        }
    }

    /// <summary>
    /// Strips a fixed set of HTML tags and trims the result, for example "&lt;p&gt;Front
    /// camera&lt;br&gt;&lt;/p&gt;" becomes "Front camera". Any other markup, such as "&lt;b&gt;",
    /// is kept.
    /// </summary>
    private string CleanProductDescription(string productDescription)
    {
        // Null, empty and an empty paragraph all yield an empty string.
        if(string.IsNullOrEmpty(productDescription) || productDescription == "<p></p>")
        {
            return string.Empty;
        }

        var result = productDescription;
        // string.Replace with string arguments is ordinal and case-sensitive, so "<BR>" or "<p
        // class=...>" are left in place.
        result = result.Replace("<br>", string.Empty);
        result = result.Replace("</br>", string.Empty);
        result = result.Replace("<h2>", string.Empty);
        result = result.Replace("</h2>", string.Empty);
        result = result.Replace("<p>", string.Empty);
        result = result.Replace("</p>", string.Empty);
        result = result.Trim();

        return result;
    }
}
