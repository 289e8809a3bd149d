/*
 * Declares loads of domain tickets by id, operator or bus, each with a Task-based twin. It also
 * declares a builder that turns one helpdesk ticket into a domain ticket from lookup lists the
 * caller supplies.
 */
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Domain.Ticket;
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooTicketServices
{
    MTTicket LoadTicketById(long ticketId);
    Task<MTTicket> LoadTicketByIdAsync(long ticketId);
    IList<MTTicket> LoadTicketsByOperatorId(long operatorId);
    Task<IList<MTTicket>> LoadTicketsByOperatorIdAsync(long operatorId);
    /// <summary>
    /// loadBusInfo defaults to false, so callers who omit it pass false.
    /// </summary>
    IList<MTTicket> LoadTicketsByBusId(string busId, bool loadBusInfo = false);
    Task<IList<MTTicket>> LoadTicketsByBusIdAsync(string busId, bool loadBusInfo = false);
    /// <summary>
    /// Because the lookup lists are parameters, a caller can load them once and reuse them for many
    /// tickets. The vehicle is optional and defaults to null.
    /// </summary>
    MTTicket BuildMTTicketWithProvidedLists(HelpdeskTicket helpdeskTicket,
        IList<TicketType> ticketTypes,
        IList<HelpdeskStage> stages,
        IList<IssueCategory> issueCategories,
        IList<ResolutionCategory> resolutionCategories,
        IList<HelpdeskTeam> helpdeskTeams,
        IList<User> users,
        MTVehicle? vehicle = null);   
}
