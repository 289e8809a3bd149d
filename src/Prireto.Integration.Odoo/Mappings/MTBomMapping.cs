/*
 * Configures how MrpBomOdooModel maps onto a target class named MTBom in the Product domain
 * namespace. It lists the columns taken from the source model and then the ones registered through
 * AddToStringColumn.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings
{
     public class MTBomMapping : ModelToDomainClassMapping
     {
          public MTBomMapping()
          {
               OdooModelClass = typeof(MrpBomOdooModel);
               TargetClassName = "MTBom";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

               // Each column is passed with an empty second argument.
               AddColumn("Id", "");
               AddColumn("DisplayName", "");
               AddColumn("CompanyId", "");
               AddColumn("ProductId", "");
               AddColumn("Active", "");
               AddColumn("Code", "");
               AddColumn("Consumption", "");
               AddColumn("CreateUid", "");
               AddColumn("EcoCount", "");
               AddColumn("PreviousBomId", "");
               AddColumn("ProductQty", "");
               AddColumn("ProductTmplId", "");
               AddColumn("ProductUomCategoryId", "");
               AddColumn("ProductUomId", "");
               AddColumn("Sequence", "");
               AddColumn("StatusDetails", "");
               AddColumn("Type", "");
               AddColumn("Version", "");
               AddColumn("WriteUid", "");
               
               // CreateDate, WriteDate and LastUpdate are grouped together at the end, as in the
               // repair-line mapping.
               AddColumn("CreateDate", "");
               AddColumn("WriteDate", "");
               AddColumn("LastUpdate", "");

               // Eight of the twenty-two columns are registered for the string form, among them
               // Active, Code, Type and Version. The timestamp and user columns are not among
               // them.
               AddToStringColumn("Id");
               AddToStringColumn("DisplayName");
               AddToStringColumn("CompanyId");
               AddToStringColumn("ProductId");
               AddToStringColumn("Active");
               AddToStringColumn("Code");
               AddToStringColumn("Type");
               AddToStringColumn("Version");
          }
     }
}
