/*
 * Finds the highest numeric serial among repair order names after removing every "prefix-"
 * occurrence, and returns 0 when no name qualifies.
 */
using Prireto.Common.Core.Extensions;

using Prireto.Integration.Odoo.Models.WorkFlow;

namespace Prireto.Integration.Odoo.Extensions;
public static class RepairOrderOdooModelListExtensions
{
    public static int GetLastSerialNr(this IList<RepairOrderOdooModel> thisList, string prefix)
    {
        int retval = 0;

        // Example: prefix RO with names RO-12, RO-7 and RO-A gives 12 and 7, drops A, and returns
        // 12.
        var list = thisList.Where(item => !string.IsNullOrEmpty(item.Name))
            .Select(item => item.Name.OrEmpty().Replace(prefix + "-", string.Empty))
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
