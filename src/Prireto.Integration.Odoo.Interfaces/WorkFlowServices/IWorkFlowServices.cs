/*
 * Declares vehicle workflow calls keyed by bus id. They load repair orders, equipment moves and
 * commission orders, commission a vehicle under a parent id or commission its equipment by serial
 * numbers, and create a commission order.
 */
using Prireto.Integration.Odoo.Domain.Stock;
using Prireto.Integration.Odoo.Domain.WorkFlow;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IWorkFlowServices
{
    IList<MTRepairOrder> LoadRepairOrdersForVehicle(string busId);
    IList<MTStockMove> LoadEquipmentMovesForVehicle(string busId);
    void CommissionVehicle(string busId, string parentId);
    void CommissionVehicleEquipment(string busId, IList<string> serialNos);
    MTCommissionVehicleOrder CreateNewCommissionVehicleOrder(string busId);
    IList<MTCommissionVehicleOrder> LoadCommissionVehicleOrdersForVehicle(string busId);
}
