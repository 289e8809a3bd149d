/*
 * Wraps a get-only, initially empty list of configuration item details.
 */
namespace Prireto.Integration.Odoo.Domain.Vehicle;

public class MTVehicleConfigurationItemDetails
{
    public IList<MTConfigurationItemDetail> Details { get; } =
        new List<MTConfigurationItemDetail>();
}
