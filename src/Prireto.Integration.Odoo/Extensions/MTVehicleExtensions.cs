/*
 * Copies operator details and a vehicle type description onto a vehicle in place.
 */
using Prireto.Common.Core.Extensions;

using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Extensions;
public static class MTVehicleExtensions
{
    /// <summary>
    /// A null operator key or name becomes empty.
    /// </summary>
    public static void UpdateFromOperatorModel(this MTVehicle thisItem, VehicleOperator vehicleOperator)
    {
        thisItem.OperatorId = vehicleOperator.Id;
        thisItem.OperatorKey = vehicleOperator.OperatorKey.OrEmpty();
        thisItem.OperatorName = vehicleOperator.Name.OrEmpty();
    }

    /// <summary>
    /// Looks up the type by VehicleTypeId; with no match, VehicleType keeps its previous value.
    /// </summary>
    public static void UpdateWithVehicleTypeDescription(this MTVehicle thisItem, IList<MTVehicleType> vehicleTypes)
    {
        var theType = vehicleTypes.FirstOrDefault(item => item.Id == thisItem.VehicleTypeId);
        if (theType != null)
        {
            thisItem.VehicleType = theType.Description.OrEmpty();
        }
    }
}
