/*
 * Appends each MrpBomOdooModel from additions to the end of the target list in order; a null
 * additions list returns without changing the target.
 */
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Extensions;
public static class MrpBomOdooModelListExtensions
{
    public static void Add(this IList<MrpBomOdooModel> thisList, IList<MrpBomOdooModel> additions)
    {
        if (additions == null) { return; }
        foreach(var addition in additions) { thisList.Add(addition); }
    }
}
