/*
 * Represents an issue category as an IdNameBase entry, built through the base constructor or from
 * an Odoo issue category model.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class IssueCategory : IdNameBase
{
    public IssueCategory() { }

    public IssueCategory(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public IssueCategory(IssueCategoryOdooModel odooModel)
    {
        Id         = odooModel.Id;
        // The name is taken from CompleteName rather than from a plain Name field.
        Name       = odooModel.CompleteName.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
