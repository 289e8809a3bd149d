/*
 * Represents a helpdesk team as an IdNameBase entry, built through the base constructor or from an
 * Odoo team model.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class HelpdeskTeam : IdNameBase
{
    public HelpdeskTeam() { }

    public HelpdeskTeam(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public HelpdeskTeam(HelpdeskTeamOdooModel odooModel)
    {
        Id         = odooModel.Id;
        // The name comes from DisplayName, not from a Name field as in most sibling types, and is
        // passed through OrEmpty.
        Name       = odooModel.DisplayName.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
