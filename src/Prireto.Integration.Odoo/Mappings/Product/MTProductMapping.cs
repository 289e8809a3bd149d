/*
 * Configures the mapping from ProductProductOdooModel to MTProduct in the product domain
 * namespace. All 44 columns keep their Odoo names, from identifiers and image sizes to BOM counts
 * and timestamps, and ten of them are then chosen for ToString.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings.Product
{
    /// <summary>
    /// Class based mapping for MTProduct
    /// Source: ProductProductOdooModel
    /// </summary>
    public class MTProductMapping : ModelToDomainClassMapping
    {
        public MTProductMapping()
        {
            OdooModelClass = typeof(ProductProductOdooModel);

            TargetClassName = "MTProduct";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

            // No call passes a target name, so source and target names match. Each of the 44
            // entries must be unique ignoring case, or the constructor throws ArgumentException.
            AddColumn("Id");
            AddColumn("Name");
            AddColumn("DisplayName");
            AddColumn("CompanyId");
            AddColumn("LocationId");
            AddColumn("Active");
            AddColumn("Barcode");
            AddColumn("BomCount");
            AddColumn("CanImage1024BeZoomed");
            AddColumn("CanImageVariant1024BeZoomed");
            AddColumn("CanPublish");
            AddColumn("CategId");
            AddColumn("Code");
            AddColumn("DefaultCode");
            AddColumn("Description");
            AddColumn("DescriptionPurchase");
            AddColumn("DescriptionSale");
            AddColumn("DetailedType");
            AddColumn("EcoCount");
            AddColumn("Image1024");
            AddColumn("Image128");
            AddColumn("Image1920");
            AddColumn("Image256");
            AddColumn("Image512");
            AddColumn("ImageVariant1024");
            AddColumn("ImageVariant128");
            AddColumn("ImageVariant1920");
            AddColumn("ImageVariant256");
            AddColumn("ImageVariant512");
            AddColumn("IsPublished");
            AddColumn("PartnerRef");
            AddColumn("ProductTmplId");
            AddColumn("ProductTooltip");
            AddColumn("ProductVariantCount");
            AddColumn("QtyAvailable");
            AddColumn("Sequence");
            AddColumn("Type");
            AddColumn("Version");
            AddColumn("WriteUid");
            AddColumn("XObsolete");
            AddColumn("CreateDate");
            AddColumn("WriteDate");
            AddColumn("LastUpdate");
            AddColumn("BomIds");

            // The ToString order is set by these calls and not by the column order above:
            // DefaultCode comes before CompanyId and Barcode comes last. Every name here must
            // already appear above as a target name.
            AddToStringColumn("Id");
            AddToStringColumn("Name");
            AddToStringColumn("DisplayName");
            AddToStringColumn("DefaultCode");
            AddToStringColumn("CompanyId");
            AddToStringColumn("LocationId");
            AddToStringColumn("Active");
            AddToStringColumn("BomCount");
            AddToStringColumn("ProductTmplId");
            AddToStringColumn("Barcode");
        }
    }
}
