/*
 * Declares loads of a vehicle operator by string key or by numeric id, each wrapped in a Response
 * and offered in synchronous and Task-based forms.
 */
using Prireto.Common.Core;
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooVehicleOperatorServices
{
    Response<VehicleOperator> LoadOperatorByKey(string operatorKey);
    Task<Response<VehicleOperator>> LoadOperatorByKeyAsync(string operatorKey);
    Response<VehicleOperator> LoadOperatorById(long operatorId);
    Task<Response<VehicleOperator>> LoadOperatorByIdAsync(long operatorId);
}
