/*
 * Turns the nullable Version of an MrpBomOdooModel into a plain int, with 0 standing for no value.
 */
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Extensions;
public static class MrpBomOdooModelExtensions
{
    public static int GetVersion(this MrpBomOdooModel thisItem)
    {
        if (thisItem.Version.HasValue) { return thisItem.Version.Value; }
        return 0;
    }
}
