/*
 * Looks up vehicle operators, which are stored as company partner records in Odoo, either by an
 * uppercase company code or by a numeric partner id. Each result is wrapped in a Response tagged
 * with the calling method's name. Each public method calls a helper that builds a cache key and
 * passes it, with the result of a private Odoo query method, to the inherited cache service. The
 * query filters the partner model, loads one item through the base class and maps it into a
 * VehicleOperator. The sync and async paths mirror each other step for step, and only the
 * key-based methods validate their input.
 */
using Prireto.Integration.Odoo.Models.Contact;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Common;
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services;

public class OdooVehicleOperatorServices : OdooServicesBase, IOdooVehicleOperatorServices
{
    /// <summary>
    /// Created from the same factory that the base constructor receives, so this class logs under
    /// its own type's category.
    /// </summary>
    private readonly ILogger<OdooVehicleOperatorServices> _logger;

    public OdooVehicleOperatorServices(
        IOdooConfigurationProvider configurationProvider,
        ICacheService cacheService,
        ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<OdooVehicleOperatorServices>();
    }

    /// <summary>
    /// The key is validated first, so a malformed key never reaches the cache or Odoo. A null from
    /// the load step becomes an error response that quotes the key. Otherwise the operator is
    /// returned with an empty message.
    /// </summary>
    public Response<VehicleOperator> LoadOperatorByKey(string operatorKey)
    {
        var validationResult = ValidateOperatorKey(operatorKey);
        if (!validationResult.IsSuccess)
        {
            return Response<VehicleOperator>.Error(validationResult.Message, nameof(LoadOperatorByKey));
        }

        var item = DoLoadOperatorByKey(operatorKey);
        if (item is null)
        {
            return Response<VehicleOperator>.Error($"Operator not found [{operatorKey}]", nameof(LoadOperatorByKey));
        }

        return Response<VehicleOperator>.Success(item, string.Empty, nameof(LoadOperatorByKey));
    }

    /// <summary>
    /// Does the same checks in the same order as LoadOperatorByKey; only the method name recorded
    /// in each response differs.
    /// </summary>
    public async Task<Response<VehicleOperator>> LoadOperatorByKeyAsync(string operatorKey)
    {
        var validationResult = ValidateOperatorKey(operatorKey);
        if (!validationResult.IsSuccess)
        {
            return Response<VehicleOperator>.Error(validationResult.Message, nameof(LoadOperatorByKeyAsync));
        }

        var item = await DoLoadOperatorByKeyAsync(operatorKey);
        if (item is null)
        {
            return Response<VehicleOperator>.Error($"Operator not found [{operatorKey}]", nameof(LoadOperatorByKeyAsync));
        }

        return Response<VehicleOperator>.Success(item, string.Empty, nameof(LoadOperatorByKeyAsync));
    }

    /// <summary>
    /// Unlike the key path, nothing is validated here. Any long, including zero or a negative
    /// value, goes straight to the cached lookup and fails only if nothing is found.
    /// </summary>
    public Response<VehicleOperator> LoadOperatorById(long operatorId)
    {
        var item = DoLoadOperatorById(operatorId);
        if (item is null)
        {
            return Response<VehicleOperator>.Error($"OperatorId not found [{operatorId}]", nameof(LoadOperatorById));
        }

        return Response<VehicleOperator>.Success(item, string.Empty, nameof(LoadOperatorById));
    }

    public async Task<Response<VehicleOperator>> LoadOperatorByIdAsync(long operatorId)
    {
        var item = await DoLoadOperatorByIdAsync(operatorId);
        if (item is null)
        {
            return Response<VehicleOperator>.Error($"OperatorId not found [{operatorId}]", nameof(LoadOperatorByIdAsync));
        }

        return Response<VehicleOperator>.Success(item, string.Empty, nameof(LoadOperatorByIdAsync));
    }

    private VehicleOperator? DoLoadOperatorByKey(string operatorKey)
    {
        // Key-based and id-based entries use different prefixes, so one operator loaded both ways
        // is held under two entries, e.g. "vehicleoperator.operatorbykey.ABC" and
        // "vehicleoperator.operatorbyid.42".
        var cacheKey = $"vehicleoperator.operatorbykey.{operatorKey}";
        return _cacheService.GetOrLoad(cacheKey, DoLoadOperatorByKeyFromOdoo(operatorKey));
    }

    private VehicleOperator? DoLoadOperatorById(long operatorId)
    {
        var cacheKey = $"vehicleoperator.operatorbyid.{operatorId}";
        return _cacheService.GetOrLoad(cacheKey, DoLoadOperatorByIdFromOdoo(operatorId));
    }

    private VehicleOperator? DoLoadOperatorByKeyFromOdoo(string operatorKey)
    {
        // Both conditions must hold: the partner's company code equals the key and the partner is
        // flagged as a company. A non-company contact carrying the same code is therefore not
        // matched.
        var queryFilter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
            .And()
            .EqualTo(x => x.XResCompanyCode, operatorKey)
            .EqualTo(x => x.IsCompany, true);

        var item = LoadItem<NorvazaResPartnerOdooModel>(queryFilter);
        if (item is not null)
        {
            // The raw Odoo partner model is mapped into the domain type here, so callers of the
            // public methods only ever receive VehicleOperator.
            var operatorObject = new VehicleOperator(item);
            _logger.LogDebug("OdooVehicleOperatorServices.DoLoadOperatorByKeyFromOdoo -> OperatorId=[{operatorKey}] -> Loaded Operator [{operatorName}]", operatorKey, operatorObject.Name);
            return operatorObject;
        }

        // A miss is logged at error level and returned as null; the public method then turns that
        // null into an error response as well.
        _logger.LogError("ERROR - OdooVehicleOperatorServices.DoLoadOperatorByKeyFromOdoo -> OperatorKey=[{operatorKey}] -> Failed to Load Operator", operatorKey);
        return null;
    }

    private VehicleOperator? DoLoadOperatorByIdFromOdoo(long operatorId)
    {
        // Same shape as the key query but matched on partner id. An id that belongs to a
        // non-company partner therefore yields null, just like an unknown id.
        var queryFilter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
            .And()
            .EqualTo(x => x.ResPartnerId, operatorId)
            .EqualTo(x => x.IsCompany, true);

        var item = LoadItem<NorvazaResPartnerOdooModel>(queryFilter);
        if (item is not null)
        {
            var operatorObject = new VehicleOperator(item);
            _logger.LogDebug("OdooVehicleOperatorServices.DoLoadOperatorByIdFromOdoo -> OperatorId=[{operatorId}] -> Loaded Operator [{operatorName}]", operatorId, operatorObject.Name);
            return operatorObject;
        }

        _logger.LogError("ERROR - OdooVehicleOperatorServices.DoLoadOperatorByIdFromOdoo -> OperatorId=[{operatorId}] -> Failed to Load Operator", operatorId);
        return null;
    }

    private async Task<VehicleOperator?> DoLoadOperatorByKeyAsync(string operatorKey)
    {
        var cacheKey = $"vehicleoperator.operatorbykey.{operatorKey}";
        // Uses the same key format as the synchronous path, so sync and async callers read and
        // write the same entries.
        var operatorObject = await _cacheService.GetOrLoadAsync(cacheKey, DoLoadOperatorByKeyFromOdooAsync(operatorKey));
        return operatorObject;
    }

    private async Task<VehicleOperator?> DoLoadOperatorByIdAsync(long operatorId)
    {
        var cacheKey = $"vehicleoperator.operatorbyid.{operatorId}";
        var operatorObject = await _cacheService.GetOrLoadAsync(cacheKey, DoLoadOperatorByIdFromOdooAsync(operatorId));
        return operatorObject;
    }

    private async Task<VehicleOperator?> DoLoadOperatorByKeyFromOdooAsync(string operatorKey)
    {
        var queryFilter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
            .And()
            .EqualTo(x => x.XResCompanyCode, operatorKey)
            .EqualTo(x => x.IsCompany, true);

        // Same filter as the synchronous key query; only the load through the base class is
        // awaited.
        var item = await LoadItemAsync<NorvazaResPartnerOdooModel>(queryFilter);
        if (item is not null)
        {
            var operatorObject = new VehicleOperator(item);
            _logger.LogDebug("OdooVehicleOperatorServices.DoLoadOperatorByKeyFromOdooAsync -> OperatorId=[{operatorKey}] -> Loaded Operator [{operatorName}]", operatorKey, operatorObject.Name);
            return operatorObject;
        }

        _logger.LogError("ERROR - OdooVehicleOperatorServices.DoLoadOperatorByKeyFromOdooAsync -> OperatorKey=[{operatorKey}] -> Failed to Load Operator", operatorKey);
        return null;
    }

    private async Task<VehicleOperator?> DoLoadOperatorByIdFromOdooAsync(long operatorId)
    {
        var queryFilter = OdooFilter<NorvazaResPartnerOdooModel>.Create()
            .And()
            .EqualTo(x => x.ResPartnerId, operatorId)
            .EqualTo(x => x.IsCompany, true);

        var item = await LoadItemAsync<NorvazaResPartnerOdooModel>(queryFilter);
        if (item is not null)
        {
            var operatorObject = new VehicleOperator(item);
            _logger.LogDebug("OdooVehicleOperatorServices.DoLoadOperatorByIdFromOdooAsync -> OperatorId=[{operatorId}] -> Loaded Operator [{operatorName}]", operatorId, operatorObject.Name);
            return operatorObject;
        }

        _logger.LogError("ERROR - OdooVehicleOperatorServices.DoLoadOperatorByIdFromOdooAsync -> OperatorId=[{operatorId}] -> Failed to Load Operator", operatorId);
        return null;
    }

    private static Response<bool> ValidateOperatorKey(string operatorKey)
    {
        // IsNullOrEmpty is tested first, so Length is never read on a null key. The uppercase test
        // compares the key with its invariant upper form, so only lowercase letters fail it. For
        // example, "ABC" and "A1B" pass, "Abc" fails on case and "AB" fails on length.
        if (string.IsNullOrEmpty(operatorKey) || operatorKey.Length < 3 || operatorKey != operatorKey.ToUpperInvariant())
        {
            return Response<bool>.Error($"Invalid OperatorKey. OperatorKey needs to be 3 or more characters long and all uppercase. [{operatorKey}]", nameof(ValidateOperatorKey));
        }

        // Callers in this class read only IsSuccess and Message from this response, not its bool
        // payload.
        return Response<bool>.Success(true, string.Empty, nameof(ValidateOperatorKey));
    }
}
