using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Generic.Attributes;
using Prireto.Integration.Odoo.Models.Helpdesk;
using Prireto.Integration.Odoo.Models.Norvaza;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Ticket;

/// <summary>
/// MT's ticket model.
/// </summary>
public class MTTicket
{
    /// <inheritdoc cref="MTHelpdeskTicket.Id" />
    [OdooField(nameof(MTHelpdeskTicket.Id))]
    public long Id { get; set; } = 0;

    /// <summary>
    /// The <see cref="MTVehicle"/> the ticket was created for.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.Vehicle))]
    public MTVehicle? Vehicle { get; set; } = null;

    /// <summary>
    /// The name of the vehicle upon creation of the ticket.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.VehicleName))]
    public string VehicleName { get; set; } = string.Empty;

    /// <summary>
    /// The <see cref="MTOperator"/> the ticket was created for.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.OperatorId))]
    public long? OperatorId { get; set; } = null;

    /// <inheritdoc cref="MTHelpdeskTicket.Status" />
    [OdooField(nameof(MTHelpdeskTicket.Status))]
    public long? Status { get; set; } = null;

    /// <summary>
    /// The name of the ticket status.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.StatusStr))]
    public string StatusStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.TicketTypeId" />
    [OdooField(nameof(MTHelpdeskTicket.TicketTypeId))]
    public long? TicketTypeId { get; set; } = null!;

    /// <summary>
    /// The name of the ticket type.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.TicketTypeStr))]
    public string TicketTypeStr { get; set; } = string.Empty;
    
    /// <summary>
    /// The name of the ticket company.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CompanyStr))]
    public string CompanyStr { get; set; } = string.Empty;

    /// <summary>
    /// The <see cref="Personnel.MTPersonnel"/> or <see cref="MTOperator"/> that created the ticket.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CreatedById))]
    public long? CreatedById { get; set; } = null;

    /// <summary>
    /// The name of the company, person, or display name of the <see cref="User"/> who created the ticket.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CreatedByStr))]
    public string CreatedByStr { get; set; } = string.Empty;

    /// <summary>
    /// The name of the <see cref="MTOperator"/> associated with the creating person of the ticket.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.NorvazaCreatedByStr))]
    public string NorvazaCreatedByStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Subject" />
    [OdooField(nameof(MTHelpdeskTicket.Subject))]
    public string Subject { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Name" />
    [OdooField(nameof(MTHelpdeskTicket.Name))]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    [OdooField(nameof(MTHelpdeskTicket.Description))]
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// The creation date.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CreateDate))]
    public DateTime CreateDate { get; set; } = default;

    /// <summary>
    /// The close date.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CloseDate))]
    public DateTime? CloseDate { get; set; } = null;

    /// <summary>
    /// The write date.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.WriteDate))]
    public DateTime? WriteDate { get; set; } = null;
    
    /// <inheritdoc cref="MTHelpdeskTicket.LastUpdate" />
    [OdooField(nameof(MTHelpdeskTicket.LastUpdate))]
    public DateTime? LastUpdate { get; set; } = default!;

    /// <summary>
    /// The assignee.<br/>
    /// Refers to a <see cref="User"/> ID.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.AssigneeId))]
    public long? AssigneeId { get; set; } = null;
        
    /// <summary>
    /// The name of the assignee.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.AssigneeStr))]
    public string AssigneeStr { get; set; } = string.Empty;

    /// <summary>
    /// The Prireto team.<br/>
    /// Refers to a <see cref="HelpdeskTeam"/> ID.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.TeamId))]
    public long? TeamId { get; set; }
    
    /// <summary>
    /// The company the ticket was assigned to.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.CompanyId))]
    public long? CompanyId { get; set; }
        
    /// <summary>
    /// The name of the team.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.TeamStr))]
    public string TeamStr { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.Priority" />
    [OdooField(nameof(MTHelpdeskTicket.Priority))]
    public string Priority { get; set; } = string.Empty;

    /// <inheritdoc cref="MTHelpdeskTicket.IssueCategory"  />
    [OdooField(nameof(MTHelpdeskTicket.IssueCategory))]
    public long? IssueCategory { get; set; } = null;
        
    /// <summary>
    /// The issue category name.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.IssueCategoryStr))]
    public string IssueCategoryStr { get; set; } = string.Empty;
        
    /// <inheritdoc cref="MTHelpdeskTicket.ResolutionCategory" />
    [OdooField(nameof(MTHelpdeskTicket.ResolutionCategory))]
    public long? ResolutionCategory { get; set; } = null;
        
    /// <summary>
    /// The resolution name.
    /// </summary>
    [OdooField(nameof(MTHelpdeskTicket.ResolutionCategoryStr))]
    public string ResolutionCategoryStr { get; set; } = string.Empty;

    /// <inheritdoc />
    public override string ToString()
    {
        return $"{nameof(Id)}: {Id}, {nameof(Vehicle)}: {Vehicle}, {nameof(VehicleName)}: {VehicleName}, {nameof(OperatorId)}: {OperatorId}, {nameof(Status)}: {Status}, {nameof(StatusStr)}: {StatusStr}, {nameof(TicketTypeId)}: {TicketTypeId}, {nameof(TicketTypeStr)}: {TicketTypeStr}, {nameof(CreatedById)}: {CreatedById}, {nameof(CreatedByStr)}: {CreatedByStr}, {nameof(NorvazaCreatedByStr)}: {NorvazaCreatedByStr}, {nameof(Subject)}: {Subject}, {nameof(Name)}: {Name}, {nameof(Description)}: {Description}, {nameof(CreateDate)}: {CreateDate}, {nameof(CloseDate)}: {CloseDate}, {nameof(WriteDate)}: {WriteDate}, {nameof(LastUpdate)}: {LastUpdate}, {nameof(AssigneeId)}: {AssigneeId}, {nameof(AssigneeStr)}: {AssigneeStr}, {nameof(TeamId)}: {TeamId}, {nameof(TeamStr)}: {TeamStr}, {nameof(CompanyId)}: {CompanyId}, {nameof(CompanyStr)}: {CompanyStr}, {nameof(Priority)}: {Priority}, {nameof(IssueCategory)}: {IssueCategory}, {nameof(IssueCategoryStr)}: {IssueCategoryStr}, {nameof(ResolutionCategory)}: {ResolutionCategory}, {nameof(ResolutionCategoryStr)}: {ResolutionCategoryStr}";
    }

    /// <summary>
    /// Converts an instance of <see cref="MTTicket" /> to an instance of <see cref="HelpdeskTicket" />
    /// </summary>
    /// <returns></returns>
    public HelpdeskTicket ToHelpdeskTicket()
    {
        var ticket = new HelpdeskTicket();

        if (Id > 0)
        {
            ticket.Id = Id;
        }
        
        return ticket;
    }
}
