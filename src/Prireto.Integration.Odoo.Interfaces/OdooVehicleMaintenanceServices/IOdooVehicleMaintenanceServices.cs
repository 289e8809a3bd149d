/*
 * Declares commissioning and deleting a bus by operator id and bus number, and adding equipment by
 * bus id and serial number, each with a Task-based form.
 */
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooVehicleMaintenanceServices
{
    MTVehicle CommissionBus(long operatorId, int busNo);
    Task<MTVehicle> CommissionBusAsync(long operatorId, int busNo);
    bool DeleteBus(long operatorId, int busNo);
    /// <summary>
    /// The asynchronous delete returns a nullable bool, whereas the synchronous one returns bool.
    /// </summary>
    Task<bool?> DeleteAsync(long operatorId, int busNo);
    MTVehicle AddEquipment(string busId, string serialNo);
    Task<MTVehicle> AddEquipmentAsync(string busId, string serialNo);
}
