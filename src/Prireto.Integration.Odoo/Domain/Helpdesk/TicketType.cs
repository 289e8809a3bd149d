/*
 * Represents a helpdesk ticket type as an IdNameBase entry, built through the base constructor or
 * from an Odoo ticket type model with Name passed through OrEmpty.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class TicketType : IdNameBase
{
    public TicketType() { }

    public TicketType(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public TicketType(HelpdeskTicketTypeOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
