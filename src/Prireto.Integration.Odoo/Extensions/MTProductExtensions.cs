/*
 * Checks that a product has a BOM count and exactly one BOM id, and reads that id, returning -1
 * when the check fails.
 */
using Prireto.Integration.Odoo.Domain.Product;

namespace Prireto.Integration.Odoo.Extensions;

public static class MTProductExtensions
{
    public static bool ValidateBom(this MTProduct thisItem)
    {
        if (!thisItem.BomCount.HasValue)
        {
            return false;
        }
        
        // A null BomIds gives null, which is not 1, so a missing array fails just as one with
        // several entries does.
        if (thisItem.BomIds?.Length != 1)
        {
            return false;
        }

        return true;
    }

    public static long GetActiveBomId(this MTProduct thisItem)
    {
        if (!thisItem.ValidateBom())
        {
            return -1;
        }
        return thisItem.BomIds?.First() ?? 0;
    }
}
