/*
 * Represents an engineering change stage and copies it to and from the Odoo stage model.
 * DisplayName passes through OrEmpty on the way in, while Name and Sequence are copied unchanged.
 * ToOdooModel copies all four properties back.
 */
namespace Prireto.Integration.Odoo.Domain.Product;

using Common.Core.Extensions;
using Models.Product;

public class MTProductStage
{
    public string DisplayName { get; set; }
    public long   Id          { get; set; }
    public string Name        { get; set; }
    public int?   Sequence    { get; set; }

    public MTProductStage(MrpEcoStageOdooModel odooModel)
    {
        DisplayName = odooModel.DisplayName.OrEmpty();
        Id          = odooModel.Id;
        // Name is copied without OrEmpty, so it can stay null.
        Name        = odooModel.Name;
        Sequence    = odooModel.Sequence;
    }

    public MrpEcoStageOdooModel ToOdooModel()
    {
        return new()
        {
            DisplayName = DisplayName,
            Id          = Id,
            Name        = Name,
            Sequence    = Sequence
        };
    }

    public MTProductStage() { }
}
