/*
 * Configures the mapping from ProductPropertyBagOdooModel to MTProductProperty in the product
 * domain namespace, keeping all fifteen column names unchanged.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Mappings.Product
{
    /// <summary>
    /// Class based mapping for MTProductProperty
    /// Source: ProductPropertyBagOdooModel
    /// </summary>
    public class MTProductPropertyMapping : ModelToDomainClassMapping
    {
        public MTProductPropertyMapping()
        {
            OdooModelClass = typeof(ProductPropertyBagOdooModel);

            TargetClassName = "MTProductProperty";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

            AddColumn("BomId");
            AddColumn("BomVersion");
            AddColumn("CompanyId");
            AddColumn("CreateDate");
            AddColumn("CreateUid");
            AddColumn("DisplayName");
            AddColumn("Id");
            AddColumn("KeyId");
            AddColumn("LastUpdate");
            AddColumn("ProductId");
            AddColumn("ProductTmplId");
            AddColumn("Tag");
            AddColumn("Value");
            AddColumn("WriteDate");
            AddColumn("WriteUid");

            // Thirteen of the fifteen columns go into ToString, all but CreateUid and WriteUid.
            // Id, Tag, DisplayName and Value lead the list instead of following the alphabetical
            // column order. Each name must already be registered above, or AddToStringColumn
            // throws.
            AddToStringColumn("Id");
            AddToStringColumn("Tag");
            AddToStringColumn("DisplayName");
            AddToStringColumn("Value");
            AddToStringColumn("BomId");
            AddToStringColumn("BomVersion");
            AddToStringColumn("CompanyId");
            AddToStringColumn("KeyId");
            AddToStringColumn("ProductId");
            AddToStringColumn("ProductTmplId");
            AddToStringColumn("CreateDate");
            AddToStringColumn("LastUpdate");
            AddToStringColumn("WriteDate");
        }
    }
}
