namespace Prireto.Integration.Odoo.AppCode;

/// <summary>
/// The product data a vehicle equipment item shows, as cached by <see cref="ProductInfoProvider"/>.
/// </summary>
public class ProductInfo
{
    public long ProductId { get; set; }
    public string? ProductNo { get; set; }
    public string? ProductName { get; set; }
    public string? ProductCategory { get; set; }
    public long? ProductCategId { get; set; }

    public ProductInfo Clone()
    {
        return (ProductInfo)MemberwiseClone();
    }
}
