/*
 * Appends every item of another stock move list to this one in order, and does nothing when that
 * list is null.
 */
using Prireto.Integration.Odoo.Domain.Stock;

namespace Prireto.Integration.Odoo.Extensions;

public static class MTStockMoveListExtensions
{
    public static void Add(this IList<MTStockMove> thisList, IList<MTStockMove>? additions)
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
