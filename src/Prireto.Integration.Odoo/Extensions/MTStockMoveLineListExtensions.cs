/*
 * Appends every item of another stock move line list to this one in order, and does nothing when
 * that list is null.
 */
using Prireto.Integration.Odoo.Domain.Stock;

namespace Prireto.Integration.Odoo.Extensions;

public static class MTStockMoveLineListExtensions
{
    public static void Add(this IList<MTStockMoveLine> thisList, IList<MTStockMoveLine>? additions)
    {
        if (additions == null)
        {
            return;
        }
        foreach (var item in additions)
        {
            thisList.Add(item);
        }
    }
}
