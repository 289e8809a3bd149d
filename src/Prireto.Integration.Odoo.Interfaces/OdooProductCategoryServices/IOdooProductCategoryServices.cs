/*
 * Declares synchronous and Task-based loads of product categories as domain objects.
 */
using Prireto.Integration.Odoo.Domain.Product;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooProductCategoryServices
{
    IList<MTProductCategory> LoadCategories();
    Task<IList<MTProductCategory>> LoadCategoriesAsync();
}
