/*
 * Builds hyphenated vehicle, product and location keys that share an operator-and-bus-number
 * prefix and differ only by suffix; the FromBusId methods derive the latter two from a vehicle
 * name.
 */
namespace Prireto.Integration.Odoo.Utils
{
    public static class VehicleIdBuilder
    {
        private static string BuildBaseKey(string operatorCode, long busNo)
        {
            // Pads to at least four digits and keeps longer numbers whole, so "OP" and 7 give
            // "OP-0007-".
            var mappedBusNo = busNo.ToString().PadLeft(4, '0');
            var baseKey = operatorCode + "-" + mappedBusNo + "-";
            return baseKey;
        }

        public static string BuildVehicleName(string operatorCode, long busNo)
        {
            var baseKey = BuildBaseKey(operatorCode, busNo);
            return baseKey + "BUS";
        }
        
        public static string BuildProductKey(string operatorCode, int busNo)
        {
            var baseKey = BuildBaseKey(operatorCode, busNo);
            return baseKey + "SYS";

        }
        public static string BuildProductKeyFromBusId(string busId)
        {
            // Replaces every "-BUS" occurrence, so "OP-0007-BUS" becomes "OP-0007-SYS".
            return busId.Replace("-BUS", "-SYS");
        }
        public static string BuildLocationKey(string operatorCode, int busNo)
        {
            var baseKey = BuildBaseKey(operatorCode, busNo);
            return baseKey + "INV";
        }
        public static string BuildLocationKeyFromBusId(string busId)
        {
            return busId.Replace("-BUS", "-INV");
        }
    }
}
