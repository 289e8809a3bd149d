/*
 * Finds the highest numeric serial among lot names after removing every "productNo-" occurrence.
 * Names left non-numeric are skipped, and 0 means none qualified.
 */
using Prireto.Common.Core.Extensions;

using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Extensions;
public static class StockProductionLotOdooModelListExtensions
{
    public static int GetLastSerialNr(this IList<StockProductionLotOdooModel> thisList, string productNo)
    {
        int retval = 0;

        // Example: product number P100 with lots P100-3 and P100-10 yields 3 and 10, so 10 is
        // returned.
        var list = thisList.Where(item => !string.IsNullOrEmpty(item.Name))
            .Select(item => item.Name.OrEmpty().Replace(productNo + "-", string.Empty))
            .Where(item => item.IsIntegerString())
            .Select(item => item.ToInteger())
            .ToList();

        if (list.Any())
            {
            retval = list.Max();
        }

        return retval;
    }
}
