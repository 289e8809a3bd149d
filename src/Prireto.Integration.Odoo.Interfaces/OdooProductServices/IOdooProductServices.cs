/*
 * Declares product operations on domain objects. These cover creating manufactured and plain
 * products, adding, loading and deleting properties on products and lots, loading products by id,
 * name or product number, and handling thumbnails. Several loads have Task-based twins. One
 * thumbnail query returns bare Odoo product models instead of domain products.
 */
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooProductServices
{
    MTManufacturedProduct CreateManufactureProduct(string productNo, int companyId);
    /// <summary>
    /// Properties are added by product number here but deleted by numeric product id on the next
    /// line.
    /// </summary>
    void AddProductProperties(string productNo, IList<MTProperty> properties);
    void DeleteProductProperties(long productId);
    /// <summary>
    /// Manufactured items are addressed by serial number rather than by product id.
    /// </summary>
    void AddPropertiesToManufacturedProduct(string serialNo, IList<MTProperty> properties);
    IList<MTProperty> LoadProductPropertyInfo(long productId);
    Task<IList<MTProperty>> LoadProductPropertyInfoAsync(long productId);
    IList<MTProperty> LoadLotPropertyInfo(long lotId);
    Task<IList<MTProperty>> LoadLotPropertyInfoAsync(long lotId);
    IList<MTProduct> LoadProducts();
    MTProduct LoadProductById(long id);
    Task<MTProduct> LoadProductByIdAsync(long id);
    MTProduct LoadProductByName(string name);
    Task<MTProduct> LoadProductByNameAsync(string name);
    MTProduct LoadProductByProductNo(string productNo);
    Task<MTProduct> LoadProductByProductNoAsync(string productNo);
    MTProduct CreateProduct(MTProduct newProduct);
    MTProduct UpdateProduct(MTProduct updatedProduct);
    Task UploadThumbnailToProductNo(string productNo, string pictureData);
    IList<MTProduct> LoadProductsWithoutThumbnail();
    Task<IList<Models.Product.ProductProductOdooModel>> LoadProductsWithoutThumbnailBareBones();
    /// <summary>
    /// Takes a nullable id, unlike the other id-based calls here.
    /// </summary>
    void RefreshProductById(long? productId);
}
