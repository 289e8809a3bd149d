/*
 * Configures the mapping from StockProductionLotOdooModel to MTManufacturedProduct in the product
 * domain namespace. Eight columns keep their Odoo names, and seven of them, all but WriteDate, are
 * then registered for ToString.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Mappings.Product
{
    /// <summary>
    /// Class based mapping for MTManufacturedProduct
    /// Source: StockProductionLotOdooModel
    /// </summary>
    public class MTManufacturedProductMapping : ModelToDomainClassMapping
    {
        public MTManufacturedProductMapping()
        {
            OdooModelClass = typeof(StockProductionLotOdooModel);

            TargetClassName = "MTManufacturedProduct";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

            AddColumn("Id");
            AddColumn("Name");
            AddColumn("CompanyId");
            AddColumn("ProductId");
            AddColumn("Ref");
            AddColumn("ProductUomId");
            AddColumn("CreateDate");
            AddColumn("WriteDate");

            // These calls must follow the AddColumn block, because each name is resolved against
            // the target names registered there; moving them earlier would make AddToStringColumn
            // throw.
            AddToStringColumn("Id");
            AddToStringColumn("Name");
            AddToStringColumn("CompanyId");
            AddToStringColumn("ProductId");
            AddToStringColumn("Ref");
            AddToStringColumn("ProductUomId");
            AddToStringColumn("CreateDate");            
        }
    }
}
