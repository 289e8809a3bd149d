/*
 * Declares helpdesk ticket loads by id, operator or bus, ticket creation and update, and
 * parameterless loads of lookup lists such as stages, categories, teams, types, users, partners
 * and companies. The ticket operations come in synchronous and Task-based pairs, while the lookup
 * lists are synchronous only.
 */
using Prireto.Integration.Odoo.Domain.Helpdesk;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IOdooHelpdeskServices
{
    HelpdeskTicket LoadHelpdeskTicketById(long id);
    Task<HelpdeskTicket> LoadHelpdeskTicketByIdAsync(long id);
    IList<HelpdeskTicket> LoadHelpdeskTicketsByOperatorId(long operatorId);
    Task<IList<HelpdeskTicket>> LoadHelpdeskTicketsByOperatorIdAsync(long operatorId);
    IList<HelpdeskTicket> LoadHelpdeskTicketsByBusId(string busId);
    /// <summary>
    /// The asynchronous counterpart of the bus load is named for a vehicle name but takes the same
    /// busId string.
    /// </summary>
    Task<IList<HelpdeskTicket>> LoadHelpdeskTicketsByVehicleNameAsync(string busId);
    /// <summary>
    /// Creation returns a ticket model rather than a bare id.
    /// </summary>
    HelpdeskTicket CreateNewHelpdeskTicket(HelpdeskTicket helpdeskTicket);
    Task<HelpdeskTicket> CreateNewHelpdeskTicketAsync(HelpdeskTicket helpdeskTicket);
    bool UpdateHelpdeskTicket(long id, HelpdeskTicket helpdeskTicket);
    Task<bool> UpdateHelpdeskTicketAsync(long id, HelpdeskTicket helpdeskTicket);
    IList<HelpdeskStage> LoadHelpdeskStages();
    IList<IssueCategory> LoadIssueCategories();
    IList<ResolutionCategory> LoadResolutionCategories();
    IList<HelpdeskTeam> LoadHelpdeskTeams();
    IList<TicketType> LoadTicketTypes();
    IList<User> LoadUsers();
    IList<ResPartner> LoadPartners();
    IList<Company> LoadCompanies();
}
