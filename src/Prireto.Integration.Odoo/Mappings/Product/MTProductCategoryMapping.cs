/*
 * Configures the mapping from ProductCategoryOdooModel to MTProductCategory in the product domain
 * namespace, registering twelve columns under their own names.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings.Product
{
    /// <summary>
    /// Class based mapping for MTProductCategory
    /// Source: ProductCategoryOdooModel
    /// </summary>
    public class MTProductCategoryMapping : ModelToDomainClassMapping
    {
        public MTProductCategoryMapping()
        {
            OdooModelClass = typeof(ProductCategoryOdooModel);

            TargetClassName = "MTProductCategory";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

            // The columns are added in alphabetical order, which ColumnMappings keeps; no
            // AddToStringColumn call follows, so ToStringColumns stays empty for this mapping.
            AddColumn("CompleteName");
            AddColumn("CreateDate");
            AddColumn("CreateUid");
            AddColumn("DisplayName");
            AddColumn("Id");
            AddColumn("LastUpdate");
            AddColumn("ParentId");
            AddColumn("ParentPath");
            AddColumn("ProductCount");
            AddColumn("ProductSequence");
            AddColumn("WriteDate");
            AddColumn("WriteUid");
        }
    }
}
