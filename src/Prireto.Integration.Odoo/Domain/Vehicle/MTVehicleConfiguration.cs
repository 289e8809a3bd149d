/*
 * Pairs an optional vehicle with its optional stock-location configuration point.
 */
namespace Prireto.Integration.Odoo.Domain.Vehicle;

public class MTVehicleConfiguration
{
    public MTVehicle? Vehicle { get; set; }

    public MTVehicleConfigurationPoint? ConfigurationPoint { get; set; }
}
