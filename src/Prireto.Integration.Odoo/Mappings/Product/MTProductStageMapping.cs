/*
 * Maps MrpEcoStageOdooModel onto MTProductStage in the product domain namespace, keeping four
 * column names as they are.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Mappings.Product
{
    /// <summary>
    /// Class based mapping for MTProductStage
    /// Source: MrpEcoStageOdooModel
    /// </summary>
    public class MTProductStageMapping : ModelToDomainClassMapping
    {
        public MTProductStageMapping()
        {
            OdooModelClass = typeof(MrpEcoStageOdooModel);

            TargetClassName = "MTProductStage";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Product";

            AddColumn("Id");
            AddColumn("Name");
            AddColumn("DisplayName");
            AddColumn("Sequence");

            // All four columns are also ToString entries, in the same order in which they were
            // added.
            AddToStringColumn("Id");
            AddToStringColumn("Name");
            AddToStringColumn("DisplayName");
            AddToStringColumn("Sequence");
        }
    }
}
