/*
 * Declares vehicle reads: one vehicle by operator and name, the vehicles of an operator, and
 * vehicle types. It also declares detailed variants that take a caller-supplied callback, with
 * Task-based twins for most reads.
 */
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooVehicleReadServices
{
    MTVehicle LoadVehicleByName(long operatorId, string vehicleName);
    Task<MTVehicle> LoadVehicleByNameAsync(long operatorId, string vehicleName);
    IList<MTVehicle> LoadVehiclesByOperator(long operatorId);
    Task<IList<MTVehicle>> LoadVehiclesByOperatorAsync(long operatorId);
    /// <summary>
    /// The Action&lt;MTVehicle&gt; callback takes one vehicle per call.
    /// </summary>
    IList<MTVehicle> LoadVehiclesWithDetailsByOperator(long operatorId, Action<MTVehicle> vehicleAction);
    Task<IList<MTVehicle>> LoadVehiclesWithDetailsByOperatorAsync(long operatorId, Action<MTVehicle> vehicleAction);
    /// <summary>
    /// The single-vehicle detailed load has no Task-based twin.
    /// </summary>
    MTVehicle LoadVehicleWithDetails(long operatorId, string vehicleName, Action<MTVehicle> vehicleAction);
    IList<MTVehicleType> LoadVehicleTypes();
    Task<IList<MTVehicleType>> LoadVehicleTypesAsync();
}
