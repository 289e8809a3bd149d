using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Generic.Attributes;
using Prireto.Integration.Odoo.Models.Helpdesk;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Ticket;

/// <summary>
/// MT's ticket model.
/// </summary>
public class MTTicket
{
    /// <inheritdoc cref="MTHelpdeskTicket.Id" />
    [OdooField(nameof(MTTicket.Id))]
    public long Id { get; set; } = 0;

    /// <summary>
    /// The <see cref="MTVehicle"/> the ticket was created for.
    /// </summary>
    [OdooField(nameof(MTTicket.Vehicle))]
    public MTVehicle? Vehicle { get; set; } = null;

    /// <summary>
    /// The name of the vehicle upon creation of the ticket.
    /// </summary>
    [OdooField(nameof(MTTicket.VehicleName))]
    public string VehicleName { get; set; } = string.Empty;

    /// <summary>
    /// The <see cref="MTOperator"/> the ticket was created for.
    /// </summary>
    [OdooField(nameof(MTTicket.OperatorId))]
    public long? OperatorId { get; set; } = null;

    /// <inheritdoc cref="MTHelpdeskTicket.Status" />
    [OdooField(nameof(MTTicket.Status))]
    public long? Status { get; set; } = null;

    /// <summary>
    /// The name of the ticket status.
    /// </summary>
    [OdooField(nameof(MTTicket.StatusStr))]
    public string StatusStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.TicketTypeId" />
    [OdooField(nameof(MTTicket.TicketTypeId))]
    public long? TicketTypeId { get; set; } = null!;

    /// <summary>
    /// The name of the ticket type.
    /// </summary>
    [OdooField(nameof(MTTicket.TicketTypeStr))]
    public string TicketTypeStr { get; set; } = string.Empty;
    
    /// <summary>
    /// The name of the ticket company.
    /// </summary>
    [OdooField(nameof(MTTicket.CompanyStr))]
    public string CompanyStr { get; set; } = string.Empty;

    /// <summary>
    /// The <see cref="Personnel.MTPersonnel"/> or <see cref="MTOperator"/> that created the ticket.
    /// </summary>
    [OdooField(nameof(MTTicket.CreatedById))]
    public long? CreatedById { get; set; } = null;

    /// <summary>
    /// The name of the company, person, or display name of the <see cref="User"/> who created the ticket.
    /// </summary>
    [OdooField(nameof(MTTicket.CreatedByStr))]
    public string CreatedByStr { get; set; } = string.Empty;

    /// <summary>
    /// The name of the <see cref="MTOperator"/> associated with the creating person of the ticket.
    /// </summary>
    [OdooField(nameof(MTTicket.NorvazaCreatedByStr))]
    public string NorvazaCreatedByStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Subject" />
    [OdooField(nameof(MTTicket.Subject))]
    public string Subject { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Name" />
    [OdooField(nameof(MTTicket.Name))]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    [OdooField(nameof(MTTicket.Description))]
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// The creation date.
    /// </summary>
    [OdooField(nameof(MTTicket.CreateDate))]
    public DateTime CreateDate { get; set; } = default;

    /// <summary>
    /// The close date.
    /// </summary>
    [OdooField(nameof(MTTicket.CloseDate))]
    public DateTime? CloseDate { get; set; } = null;

    /// <summary>
    /// The write date.
    /// </summary>
    [OdooField(nameof(MTTicket.WriteDate))]
    public DateTime? WriteDate { get; set; } = null;
    
    /// <inheritdoc cref="MTHelpdeskTicket.LastUpdate" />
    [OdooField(nameof(MTTicket.LastUpdate))]
    public DateTime? LastUpdate { get; set; } = default!;

    /// <summary>
    /// The assignee.<br/>
    /// Refers to a <see cref="User"/> ID.
    /// </summary>
    [OdooField(nameof(MTTicket.AssigneeId))]
    public long? AssigneeId { get; set; } = null;
        
    /// <summary>
    /// The name of the assignee.
    /// </summary>
    [OdooField(nameof(MTTicket.AssigneeStr))]
    public string AssigneeStr { get; set; } = string.Empty;

    /// <summary>
    /// The Prireto team.<br/>
    /// Refers to a <see cref="HelpdeskTeam"/> ID.
    /// </summary>
    [OdooField(nameof(MTTicket.TeamId))]
    public long? TeamId { get; set; }
    
    /// <summary>
    /// The company the ticket was assigned to.
    /// </summary>
    [OdooField(nameof(MTTicket.CompanyId))]
    public long? CompanyId { get; set; }
        
    /// <summary>
    /// The name of the team.
    /// </summary>
    [OdooField(nameof(MTTicket.TeamStr))]
    public string TeamStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Priority" />
    [OdooField(nameof(MTTicket.Priority))]
    public string Priority { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.IssueCategory"  />
    [OdooField(nameof(MTTicket.IssueCategory))]
    public long? IssueCategory { get; set; } = null;
        
    /// <summary>
    /// The issue category name.
    /// </summary>
    [OdooField(nameof(MTTicket.IssueCategoryStr))]
    public string IssueCategoryStr { get; set; } = string.Empty;
        
    /// <inheritdoc cref="MTHelpdeskTicket.ResolutionCategory" />
    [OdooField(nameof(MTTicket.ResolutionCategory))]
    public long? ResolutionCategory { get; set; } = null;
        
    /// <summary>
    /// The resolution name.
    /// </summary>
    [OdooField(nameof(MTTicket.ResolutionCategoryStr))]
    public string ResolutionCategoryStr { get; set; } = string.Empty;

    /// <inheritdoc />
    public override string ToString()
    {
        // Lists every mapped field, including the full Description; Vehicle is printed through its
        // own ToString, and null values print as empty text. A property added to the class has to
        // be added here by hand.
        return $"{nameof(Id)}: {Id}, {nameof(Vehicle)}: {Vehicle}, {nameof(VehicleName)}: {VehicleName}, {nameof(OperatorId)}: {OperatorId}, {nameof(Status)}: {Status}, {nameof(StatusStr)}: {StatusStr}, {nameof(TicketTypeId)}: {TicketTypeId}, {nameof(TicketTypeStr)}: {TicketTypeStr}, {nameof(CreatedById)}: {CreatedById}, {nameof(CreatedByStr)}: {CreatedByStr}, {nameof(NorvazaCreatedByStr)}: {NorvazaCreatedByStr}, {nameof(Subject)}: {Subject}, {nameof(Name)}: {Name}, {nameof(Description)}: {Description}, {nameof(CreateDate)}: {CreateDate}, {nameof(CloseDate)}: {CloseDate}, {nameof(WriteDate)}: {WriteDate}, {nameof(LastUpdate)}: {LastUpdate}, {nameof(AssigneeId)}: {AssigneeId}, {nameof(AssigneeStr)}: {AssigneeStr}, {nameof(TeamId)}: {TeamId}, {nameof(TeamStr)}: {TeamStr}, {nameof(CompanyId)}: {CompanyId}, {nameof(CompanyStr)}: {CompanyStr}, {nameof(Priority)}: {Priority}, {nameof(IssueCategory)}: {IssueCategory}, {nameof(IssueCategoryStr)}: {IssueCategoryStr}, {nameof(ResolutionCategory)}: {ResolutionCategory}, {nameof(ResolutionCategoryStr)}: {ResolutionCategoryStr}";
    }

    /// <summary>
    /// Converts an instance of <see cref="MTTicket" /> to an instance of <see cref="HelpdeskTicket" />
    /// </summary>
    /// <returns></returns>
    public HelpdeskTicket ToHelpdeskTicket()
    {
        // The result carries only the ticket's identity. Every other HelpdeskTicket member keeps
        // the default that HelpdeskTicket gives it.
        var ticket = new HelpdeskTicket();

        // Id starts at 0 for a ticket that was never stored. A zero or negative Id is not copied,
        // so the new HelpdeskTicket keeps its own default Id instead of being given 0.
        if (Id > 0)
        {
            ticket.Id = Id;
        }
        
        return ticket;
    }
}
