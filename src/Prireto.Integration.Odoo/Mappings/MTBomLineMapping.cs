/*
 * Configures how MrpBomLineOdooModel maps onto a target class named MTBomLine in the
 * Prireto.Integration.Odoo.Domain.Product namespace. The constructor sets the source type, the
 * target name and the namespace, lists the columns to carry over, and then names the subset
 * registered through AddToStringColumn.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings
{
     public class MTBomLineMapping : ModelToDomainClassMapping
     {
          public MTBomLineMapping()
          {
               OdooModelClass = typeof(MrpBomLineOdooModel);
               TargetClassName = "MTBomLine";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

               // Every column here is passed with an empty second argument.
               // MTConfigurationItemDetailMapping is where some columns pass a non-empty one.
               AddColumn("BomId", "");
               AddColumn("ChildBomId", "");
               AddColumn("CreateDate", "");
               AddColumn("CreateUid", "");
               AddColumn("DisplayName", "");
               AddColumn("Id", "");
               AddColumn("LastUpdate", "");
               AddColumn("ProductId", "");
               AddColumn("ProductQty", "");
               AddColumn("ProductTmplId", "");
               AddColumn("ProductUomCategoryId", "");
               AddColumn("ProductUomId", "");
               AddColumn("Sequence", "");
               AddColumn("WriteDate", "");
               AddColumn("WriteUid", "");
               AddColumn("XStudioBomNotes", "");
               AddColumn("XStudioReferenceDesignators", "");
               AddColumn("XStudioVersion", "");
          
               // Only four of the eighteen columns are registered for the string form: the line's
               // own Id, BomId, ChildBomId and DisplayName.
               AddToStringColumn("Id");
               AddToStringColumn("BomId");
               AddToStringColumn("ChildBomId");
               AddToStringColumn("DisplayName");
          }
     }
}
