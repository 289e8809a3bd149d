/*
 * Represents a resolution category as an IdNameBase entry, built through the base constructor or
 * from an Odoo resolution category model.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class ResolutionCategory : IdNameBase
{
    public ResolutionCategory() { }

    public ResolutionCategory(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public ResolutionCategory(ResolutionCategoryOdooModel odooModel)
    {
        Id         = odooModel.Id;
        // Like IssueCategory, the name comes from CompleteName, not from Name.
        Name       = odooModel.CompleteName.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
