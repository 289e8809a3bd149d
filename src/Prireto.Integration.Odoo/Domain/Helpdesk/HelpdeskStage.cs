/*
 * Represents a helpdesk stage as an IdNameBase entry, built either through the base constructor or
 * from an Odoo stage model whose Name goes through OrEmpty while the id and both dates are copied
 * unchanged.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class HelpdeskStage : IdNameBase
{
    public HelpdeskStage() { }

    public HelpdeskStage(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public HelpdeskStage(HelpdeskStageOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
