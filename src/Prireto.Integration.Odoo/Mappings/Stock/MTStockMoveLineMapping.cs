/*
 * Configures the mapping from StockMoveLineOdooModel to MTStockMoveLine in the stock domain
 * namespace. Twenty-one columns keep their Odoo names, and nineteen of them are then registered
 * for ToString.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Mappings.Stock
{
    /// <summary>
    /// Class based mapping for MTStockMoveLine
    /// Source: StockMoveLineOdooModel
    /// </summary>
    public class MTStockMoveLineMapping : ModelToDomainClassMapping
    {
        public MTStockMoveLineMapping()
        {
            OdooModelClass = typeof(StockMoveLineOdooModel);

            TargetClassName = "MTStockMoveLine";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Stock";

            // No call passes a second argument, so every target name equals its source name and
            // the ToString lookups below by these names succeed.
            AddColumn("Id");
            AddColumn("MoveId");
            AddColumn("DisplayName");
            AddColumn("ProductId");
            AddColumn("LotId");
            AddColumn("LotName");
            AddColumn("CompanyId");
            AddColumn("Reference");
            AddColumn("LocationId");
            AddColumn("LocationDestId");
            AddColumn("OwnerId");
            AddColumn("ProductQty");
            AddColumn("ProductUomId");
            AddColumn("ProductUomQty");
            AddColumn("WorkorderId");
            AddColumn("Origin");
            AddColumn("State");
            AddColumn("Date");
            AddColumn("LastUpdate");
            AddColumn("CreateDate");
            AddColumn("WriteDate");


            // The ToString list follows the column order above but leaves out Origin and State.
            // Because ColumnMappings is filled first, each lookup here finds its target name.
            AddToStringColumn("Id");
            AddToStringColumn("MoveId");
            AddToStringColumn("DisplayName");
            AddToStringColumn("ProductId");
            AddToStringColumn("LotId");
            AddToStringColumn("LotName");
            AddToStringColumn("CompanyId");
            AddToStringColumn("Reference");
            AddToStringColumn("LocationId");
            AddToStringColumn("LocationDestId");
            AddToStringColumn("OwnerId");
            AddToStringColumn("ProductQty");
            AddToStringColumn("ProductUomId");
            AddToStringColumn("ProductUomQty");
            AddToStringColumn("WorkorderId");
            // Date follows WorkorderId here as it does in the column block, so the date and
            // timestamp columns end the list.
            AddToStringColumn("Date");
            AddToStringColumn("LastUpdate");
            AddToStringColumn("CreateDate");
            AddToStringColumn("WriteDate");
        }
    }
}
