/*
 * Turns Odoo helpdesk tickets into MTTicket objects, reading them through the helpdesk service and
 * optionally attaching a vehicle found by operator id and partner name. Single-ticket and bus-id
 * loaders go through the cache service under keys built from their arguments, while operator-wide
 * loaders call the helpdesk service directly. Every conversion except one runs through
 * BuildMTTicket, which turns the ids for stage, categories, team, users, company and ticket type
 * into display names. It looks them up in reference lists that Initialize fetches once per
 * instance and keeps in fields. BuildMTTicketWithProvidedLists does the same mapping with lists
 * supplied by the caller instead of that shared state.
 */
using System.Linq.Expressions;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Domain.Ticket;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Helpdesk;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services;

public class OdooTicketServices : OdooServicesBase, IOdooTicketServices
{
    private readonly IOdooVehicleReadServices _odooVehicleReadServices;
    private readonly IOdooHelpdeskServices _odooHelpdeskServices;
    private readonly ILogger<OdooTicketServices> _logger;

    /// <summary>
    /// Set by Initialize only after all eight reference lists have loaded, so a load that throws
    /// leaves it false and the next call fetches every list again.
    /// </summary>
    private bool _initialized;

    /// <summary>
    /// These lists start empty and are replaced by Initialize; BuildMTTicket reads them to resolve
    /// ids to names.
    /// </summary>
    private IList<HelpdeskStage> _stages = new List<HelpdeskStage>();
    private IList<IssueCategory> _issueCategories = new List<IssueCategory>();
    private IList<ResolutionCategory> _resolutionCategories = new List<ResolutionCategory>();
    private IList<HelpdeskTeam> _helpdeskTeams = new List<HelpdeskTeam>();
    private IList<User> _users = new List<User>();
    private IList<ResPartner> _partners = new List<ResPartner>();
    private IList<Company> _companies = new List<Company>();
    private IList<TicketType> _ticketTypes = new List<TicketType>();


    private const string OperatorKey = "VIA";
    
    public OdooTicketServices(
        IOdooConfigurationProvider configurationProvider,
        IOdooVehicleReadServices odooVehicleReadServices,
        IOdooHelpdeskServices odooHelpdeskServices,
        ICacheService cacheService, 
        ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _odooVehicleReadServices = odooVehicleReadServices;
        _odooHelpdeskServices = odooHelpdeskServices;
        _logger = loggerFactory.CreateLogger<OdooTicketServices>();
    }

    public MTTicket LoadTicketById(long ticketId)
    {
        // One key per ticket id, for example ticket 42 gives "ticket.ticketById.42"; the async
        // variant builds the same key, so both share cache entries.
        var cacheKey = $"ticket.ticketById.{ticketId}";
        return _cacheService.GetOrLoad(cacheKey, DoLoadTicketById(ticketId));
    }

    public async Task<MTTicket?> LoadTicketByIdAsync(long ticketId)
    {
        var cacheKey = $"ticket.ticketById.{ticketId}";
        var result = await _cacheService.GetOrLoadAsync(cacheKey, DoLoadTicketByIdAsync(ticketId));
        return result;
    }

    private MTTicket? DoLoadTicketById(long ticketId)
    {
        // The reference lists must be present before BuildMTTicket resolves names.
        Initialize();
        
        var ticket = _odooHelpdeskServices.LoadHelpdeskTicketById(ticketId);
        
        // A ticket that the helpdesk service does not return yields null, with no vehicle lookup.
        if (ticket == null)
            return null;
        
        // The vehicle is searched by the ticket's operator and its partner name, which this code
        // treats as the vehicle name.
        var vehicle = DoLoadVehicleFromPartnerName(ticket.OperatorId, ticket.PartnerName);
        var mtTicket = BuildMTTicket(ticket, vehicle);
        return mtTicket;
    }

    private async Task<MTTicket?> DoLoadTicketByIdAsync(long ticketId)
    {
        Initialize();
        var ticket = await _odooHelpdeskServices.LoadHelpdeskTicketByIdAsync(ticketId);
        if (ticket == null)
            return null;

        var vehicle = DoLoadVehicleFromPartnerName(ticket.OperatorId, ticket.PartnerName);
        return BuildMTTicket(ticket, vehicle);
    }

    public IList<MTTicket> LoadTicketsByOperatorId(long operatorId)
    {
        Initialize();
        var tickets = _odooHelpdeskServices.LoadHelpdeskTicketsByOperatorId(operatorId);
        // Tickets listed by operator get no vehicle attached.
        return tickets.Select(item => BuildMTTicket(item)).ToList();
    }

    public async Task<IList<MTTicket>> LoadTicketsByOperatorIdAsync(long operatorId)
    {
        Initialize();
        var tickets = await _odooHelpdeskServices.LoadHelpdeskTicketsByOperatorIdAsync(operatorId);
        return tickets.Select(item => BuildMTTicket(item)).ToList();
    }
    
    public IList<MTTicket> LoadTicketsByBusId(string busId, bool loadBusInfo = false)
    {
        // The flag is part of the key because it changes the result, so "B12" with loadBusInfo
        // false gives "tickets.ticketlistbyBusId.B12.False" and is cached apart from the version
        // with vehicles.
        var cacheKey = "tickets.ticketlistbyBusId." + busId + "." + loadBusInfo;
        return _cacheService.GetOrLoadList(cacheKey, DoLoadTicketsByVehicleName(busId, loadBusInfo));
    }

    public async Task<IList<MTTicket>> LoadTicketsByBusIdAsync(string busId, bool loadBusInfo = false)
    {
        var cacheKey = "tickets.ticketlistbyBusId." + busId + "." + loadBusInfo;
        return await _cacheService.GetOrLoadListAsync(cacheKey, DoLoadTicketsByVehicleNameAsync(busId, loadBusInfo));
    }

    private IList<MTTicket> DoLoadTicketsByVehicleName(string vehicleName, bool loadBusInfo = false)
    {
        var tickets = _odooHelpdeskServices.LoadHelpdeskTicketsByBusId(vehicleName);
        // When loadBusInfo is true, each ticket triggers its own vehicle lookup. Reference lists
        // are loaded lazily by BuildMTTicket, since this method does not call Initialize itself.
        return tickets.Select(item => BuildMTTicket(item, loadBusInfo ? DoLoadVehicleFromPartnerName(item.OperatorId, item.PartnerName) : null)).ToList();
    }

    private async Task<IList<MTTicket>> DoLoadTicketsByVehicleNameAsync(string vehicleName, bool loadBusInfo = false)
    {
        var tickets = await _odooHelpdeskServices.LoadHelpdeskTicketsByVehicleNameAsync(vehicleName);
        return tickets.Select(item => BuildMTTicket(item, loadBusInfo ? DoLoadVehicleFromPartnerName(item.OperatorId, item.PartnerName) : null)).ToList();
    }
    
    private void Initialize()
    {
        if (_initialized)
            return;

        // Eight separate helpdesk service calls, run in this order on the first use of the
        // instance only.
        _stages = _odooHelpdeskServices.LoadHelpdeskStages();
        _issueCategories = _odooHelpdeskServices.LoadIssueCategories();
        _resolutionCategories = _odooHelpdeskServices.LoadResolutionCategories();
        _helpdeskTeams = _odooHelpdeskServices.LoadHelpdeskTeams();
        _users = _odooHelpdeskServices.LoadUsers();
        _partners = _odooHelpdeskServices.LoadPartners();
        _companies = _odooHelpdeskServices.LoadCompanies();
        _ticketTypes = _odooHelpdeskServices.LoadTicketTypes();
        _initialized = true;
    }

    /// <summary>
    /// Copies the raw ticket fields, then fills the display strings from the cached reference
    /// lists; ids that are null or not found become empty strings rather than errors.
    /// </summary>
    private MTTicket BuildMTTicket(HelpdeskTicket helpdeskTicket, MTVehicle? vehicle = null)
    {
        // Guards the path from the bus-id loaders, which reach here without having called
        // Initialize.
        if(!_initialized)
            Initialize();
            
        var mtTicket = new MTTicket
        {
            Id = helpdeskTicket.Id,
            Vehicle = null,
            VehicleName = string.IsNullOrEmpty(helpdeskTicket.PartnerName) ? string.Empty : helpdeskTicket.PartnerName,
            OperatorId = helpdeskTicket.OperatorId,
            CreatedById = helpdeskTicket.CreatedBy,
            CreateDate = helpdeskTicket.CreateDate,
            CloseDate = helpdeskTicket.CloseDate,
            WriteDate = helpdeskTicket.WriteDate,
            LastUpdate = helpdeskTicket.LastUpdate,
            Subject = helpdeskTicket.Name,
            Name = helpdeskTicket.Title,
            TicketTypeId = helpdeskTicket.TicketTypeId,
            Description = helpdeskTicket.Description,
            IssueCategory = helpdeskTicket.IssueCategoryId,
            ResolutionCategory = helpdeskTicket.ResolutionCategoryId,
            AssigneeId = helpdeskTicket.UserId,
            TeamId = helpdeskTicket.TeamId,
            Status = helpdeskTicket.Status,
            Priority = helpdeskTicket.Priority?.ToString() ?? string.Empty,
            CompanyId = helpdeskTicket.CompanyId,
            
            // content strings
            CompanyStr = GetCompanyFromId(_companies, helpdeskTicket.CompanyId),
            StatusStr = GetStatusNameFromId(_stages, helpdeskTicket.Status),
            IssueCategoryStr = GetIssueCategoryNameFromId(_issueCategories, helpdeskTicket.IssueCategoryId),
            ResolutionCategoryStr = GetResolutionCategoryNameFromId(_resolutionCategories, helpdeskTicket.ResolutionCategoryId),
            TeamStr = GetTeamNameFromId(_helpdeskTeams, helpdeskTicket.TeamId),
            CreatedByStr = GetUserFromId(_users, helpdeskTicket.CreatedBy),
            NorvazaCreatedByStr = helpdeskTicket.NorvazaCreatedBy,
            AssigneeStr = GetUserFromId(_users, helpdeskTicket.UserId),
            TicketTypeStr = GetTicketTypeFromId(_ticketTypes, helpdeskTicket.TicketTypeId),
        };
        
        // Vehicle stays null unless a vehicle was found and passed in.
        if(vehicle != null)
            mtTicket.Vehicle = vehicle;
        
        return mtTicket;
    }
    
    /// <summary>
    /// Maps a ticket like BuildMTTicket but never calls Initialize or touches the instance lists,
    /// so it relies entirely on the lists the caller passes. Priority, CompanyId, CompanyStr and
    /// NorvazaCreatedByStr are not assigned here.
    /// </summary>
    public MTTicket BuildMTTicketWithProvidedLists(HelpdeskTicket helpdeskTicket, 
        IList<TicketType> ticketTypes,
        IList<HelpdeskStage> stages,
        IList<IssueCategory> issueCategories,
        IList<ResolutionCategory> resolutionCategories,
        IList<HelpdeskTeam> helpdeskTeams,
        IList<User> users,
        MTVehicle? vehicle = null)
    {
        var mtTicket = new MTTicket
        {
            Id = helpdeskTicket.Id,
            Vehicle = null,
            VehicleName = string.IsNullOrEmpty(helpdeskTicket.PartnerName) ? string.Empty : helpdeskTicket.PartnerName,
            OperatorId = helpdeskTicket.OperatorId,
            CreatedById = helpdeskTicket.CreatedBy,
            CreateDate = helpdeskTicket.CreateDate,
            CloseDate = helpdeskTicket.CloseDate,
            WriteDate = helpdeskTicket.WriteDate,
            LastUpdate = helpdeskTicket.LastUpdate,
            Subject = helpdeskTicket.Name,
            Name = helpdeskTicket.Title,
            TicketTypeId = helpdeskTicket.TicketTypeId,
            Description = helpdeskTicket.Description,
            IssueCategory = helpdeskTicket.IssueCategoryId,
            ResolutionCategory = helpdeskTicket.ResolutionCategoryId,
            AssigneeId = helpdeskTicket.UserId,
            TeamId = helpdeskTicket.TeamId,
            Status = helpdeskTicket.Status,
            
            // content strings
            StatusStr = GetStatusNameFromId(stages, helpdeskTicket.Status),
            IssueCategoryStr = GetIssueCategoryNameFromId(issueCategories, helpdeskTicket.IssueCategoryId),
            ResolutionCategoryStr = GetResolutionCategoryNameFromId(resolutionCategories, helpdeskTicket.ResolutionCategoryId),
            TeamStr = GetTeamNameFromId(helpdeskTeams, helpdeskTicket.TeamId),
            CreatedByStr = GetUserFromId(users, helpdeskTicket.CreatedBy),
            AssigneeStr = GetUserFromId(users, helpdeskTicket.UserId),
            TicketTypeStr = GetTicketTypeFromId(ticketTypes, helpdeskTicket.TicketTypeId),
        };
        
        if(vehicle != null)
            mtTicket.Vehicle = vehicle;
        
        return mtTicket;
    }

    private MTVehicle? DoLoadVehicleFromPartnerName(long? operatorId, string partnerName)
    {
        // Without an operator id the vehicle service is not called and the result is null; the
        // partner name is passed unchanged, even when null or empty.
        return operatorId.HasValue ? _odooVehicleReadServices.LoadVehicleByName(operatorId.Value, partnerName) : null;
    }
    
    private PriorityHelpdeskTicketOdooEnum GetPriorityEnumFromString(string priority)
    {
        // Matching ignores case, so "High" and "HIGH" both give HighPriority; any other text,
        // including null, falls through to LowPriority.
        if (string.Compare(priority, "medium", StringComparison.InvariantCultureIgnoreCase) == 0)
            return PriorityHelpdeskTicketOdooEnum.MediumPriority;
        
        if (string.Compare(priority, "high", StringComparison.InvariantCultureIgnoreCase) == 0)
            return PriorityHelpdeskTicketOdooEnum.HighPriority;
        
        if (string.Compare(priority, "urgent", StringComparison.InvariantCultureIgnoreCase) == 0)
            return PriorityHelpdeskTicketOdooEnum.Urgent;
        return PriorityHelpdeskTicketOdooEnum.LowPriority;
    }
    
    /// <summary>
    /// Each lookup helper follows the same rule: a null id returns an empty string, otherwise the
    /// first entry with an equal Id supplies the name, and no match returns an empty string.
    /// </summary>
    private string GetTicketTypeFromId(IList<TicketType> ticketTypes, long? id)
    {
        if(!id.HasValue)
            return string.Empty;
        
        // If the list holds duplicate ids, the earliest entry wins.
        var findObject = ticketTypes.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }
    
    private string GetCompanyFromId(IList<Company> companies, long? id)
    {
        if (!id.HasValue)
            return string.Empty;
        
        var findObject = companies.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }

    private string GetStatusNameFromId(IList<HelpdeskStage> stages, long? id)
    {
        if (!id.HasValue)
            return string.Empty;
        
        // For example, id 7 against stages with Ids 3 and 7 returns the name of the stage with Id
        // 7, and id 9 returns an empty string.
        var findObject = stages.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }

    private string GetIssueCategoryNameFromId(IList<IssueCategory> issueCategories, long? id)
    {
        if (!id.HasValue)
            return string.Empty;
        
        var findObject = issueCategories.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }

    private string GetResolutionCategoryNameFromId(IList<ResolutionCategory> resolutionCategories, long? id)
    {
        if (!id.HasValue)
            return string.Empty;
        
        var findObject = resolutionCategories.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }

    private string GetTeamNameFromId(IList<HelpdeskTeam> helpdeskTeams, long? id)
    {
        if (!id.HasValue)
            return string.Empty;
        
        var findObject = helpdeskTeams.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }

    /// <summary>
    /// Used for both the creator and the assignee, so the two names come from the same user list.
    /// </summary>
    private string GetUserFromId(IList<User> users, long? id)
    {
        if (!id.HasValue)
            return string.Empty;

        var findObject = users.FirstOrDefault(s => s.Id == id);
        return findObject == null ? string.Empty : findObject.Name;
    }
}
