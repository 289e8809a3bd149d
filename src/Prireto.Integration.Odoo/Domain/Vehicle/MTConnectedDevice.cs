/*
 * Declares MTConnectedDevice as a class with no fields, properties or methods.
 */
namespace Prireto.Integration.Odoo.Domain.Vehicle
{
    public class MTConnectedDevice
    {
    }
}
