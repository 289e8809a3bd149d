/*
 * Configures the mapping from StockMoveOdooModel to MTStockMove in the stock domain namespace.
 * Twenty-seven columns are registered under their Odoo names, and twelve are picked for ToString.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Mappings.Stock
{
    /// <summary>
    /// Class based mapping for MTStockMove
    /// Source: StockMoveOdooModel
    /// </summary>
    public class MTStockMoveMapping : ModelToDomainClassMapping
    {
        public MTStockMoveMapping()
        {
            OdooModelClass = typeof(StockMoveOdooModel);

            TargetClassName = "MTStockMove";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Stock";

            // Source and target names are the same for every column here. The unit column is
            // registered as ProductUom, so any ToString entry for it must use that name, ignoring
            // case.
            AddColumn("Id");
            AddColumn("Name");
            AddColumn("CompanyId");
            AddColumn("DisplayName");
            AddColumn("State");
            AddColumn("PartnerId");
            AddColumn("LocationDestId");
            AddColumn("LocationId");
            AddColumn("MoveLinesCount");
            AddColumn("Date");
            AddColumn("Sequence");
            AddColumn("Origin");
            AddColumn("IsDone");
            AddColumn("OriginReturnedMoveId");
            AddColumn("PackageLevelId");
            AddColumn("ProductId");
            AddColumn("ProductQty");
            AddColumn("ProductQtyAvailable");
            AddColumn("ProductTmplId");
            AddColumn("ProductType");
            AddColumn("ProductUom");
            AddColumn("ProductUomCategoryId");
            AddColumn("ProductUomQty");
            AddColumn("Reference");
            AddColumn("LastUpdate");
            AddColumn("CreateDate");
            AddColumn("WriteDate");

            // The ToString order differs from the column order: identifiers and product come
            // first, then locations, quantity and the four date columns. State, PartnerId and
            // Origin are mapped but left out of ToString.
            AddToStringColumn("Id");
            AddToStringColumn("DisplayName");
            AddToStringColumn("ProductId");
            AddToStringColumn("CompanyId");
            AddToStringColumn("Reference");
            AddToStringColumn("LocationId");
            AddToStringColumn("LocationDestId");
            AddToStringColumn("ProductQty");
            AddToStringColumn("Date");
            AddToStringColumn("LastUpdate");
            AddToStringColumn("CreateDate");
            AddToStringColumn("WriteDate");
        }
    }
}
