/*
 * Maps LotPropertyBagOdooModel onto a target class named MTConfigurationItemDetail in the Product
 * domain namespace, and registers no string-form columns.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings
{
     public class MTConfigurationItemDetailMapping : ModelToDomainClassMapping
     {
          public MTConfigurationItemDetailMapping()
          {
               OdooModelClass = typeof(LotPropertyBagOdooModel);
               TargetClassName = "MTConfigurationItemDetail";
               TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

               // LotId and KeyId are the only columns here passed with a non-empty second
               // argument, ConfigurationItemId and PropertyId respectively. The rest pass an empty
               // string.
               AddColumn("LotId", "ConfigurationItemId");
               AddColumn("KeyId", "PropertyId");
               AddColumn("DisplayName", "");
               AddColumn("Id", "");
               AddColumn("Tags", "");
               AddColumn("LastUpdate", "");
               AddColumn("CreateDate", "");
               AddColumn("CreateUid", "");
               AddColumn("WriteDate", "");
               AddColumn("WriteUid", "");
          }
     }
}
