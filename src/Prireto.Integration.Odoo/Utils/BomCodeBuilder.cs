/*
 * Builds bill-of-materials codes from a product number and version, rejecting bad input with
 * OdooConfigurationException.
 */
using Prireto.Integration.Odoo.Exceptions;

namespace Prireto.Integration.Odoo.Utils
{
    public static class BomCodeBuilder
    {
        public static string CreateCode(string productNo, int version)
        {
            if(string.IsNullOrEmpty(productNo))
            {
                throw new OdooConfigurationException("BomCodeBuilder. ProductNo can not be null or empty ");
            }

            // Accepts 100 through 1000 inclusive, so 99 or 1001 throws.
            if(version < 100 || version > 1000)
            {
                throw new OdooConfigurationException("BomCodeBuilder. Version needs to be greater then 100 and smaller then 1000 ");
            }            
            // For example "A12" and 105 give "A12 - V105".
            return productNo + " - V" + version;
        }
    }
}
