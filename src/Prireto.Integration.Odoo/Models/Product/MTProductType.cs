namespace Prireto.Integration.Odoo.Models.Product;

/// <summary>
/// Prireto Technology product type: the product data shown with a vehicle equipment item.
/// </summary>
public class MTProductType
{
    /// <summary>
    /// The product number (internal reference).
    /// </summary>
    public string? DefaultCode { get; set; }

    /// <summary>
    /// The product name.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The full name of the product category.
    /// </summary>
    public string? CategoryName { get; set; }

    /// <summary>
    /// The product description.
    /// </summary>
    public string? Description { get; set; }
}
