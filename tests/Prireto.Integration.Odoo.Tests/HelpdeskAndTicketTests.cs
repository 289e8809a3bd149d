/*
 * Tests OdooHelpdeskServices and OdooTicketServices. OdooHelpdeskServices handles raw helpdesk
 * tickets and their lookup lists. OdooTicketServices builds MTTicket views in which lookup ids are
 * replaced by names, optionally with the bus attached as an MTVehicle. Each test writes its own
 * lookup rows, all named with one tag from Unique, so the results can be matched by name. The
 * services are wired as a host would wire them: ticket services on vehicle read services, which
 * sit on product, category, property and operator services. The bus tests also need the operator
 * and bus records that CreateOperatorWithBus writes.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Domain.Ticket;
using Prireto.Integration.Odoo.Domain.Vehicle;
using Prireto.Integration.Odoo.Models.Company;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Helpdesk;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class HelpdeskAndTicketTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>One row of each lookup list, with the name it is shown under.</summary>
    private sealed record Lookups(long StageId, long TeamId, long TypeId, long IssueId, long ResolutionId, long UserId, long CompanyId, long PartnerId, string Tag);

    #region Services, as a host creates them

    private OdooHelpdeskServices CreateHelpdeskServices() => new OdooHelpdeskServices(Configuration, Cache, Logging);

    /// <summary>
    /// One PropertyServices instance is shared by the product and vehicle read services. Each call
    /// builds the whole chain anew.
    /// </summary>
    private OdooTicketServices CreateTicketServices()
    {
        PropertyServices propertyServices = new PropertyServices(Configuration, Cache, Logging);
        OdooProductServices productServices = new OdooProductServices(Configuration, propertyServices, Cache, Logging);
        OdooProductCategoryServices categoryServices = new OdooProductCategoryServices(Configuration, Cache, Logging);
        OdooVehicleOperatorServices operatorServices = new OdooVehicleOperatorServices(Configuration, Cache, Logging);
        OdooVehicleReadServices readServices = new OdooVehicleReadServices(Configuration, productServices, categoryServices, propertyServices, operatorServices, Cache, Logging);
        return new OdooTicketServices(Configuration, readServices, CreateHelpdeskServices(), Cache, Logging);
    }

    #endregion

    #region Data

    /// <summary>
    /// This is a property, so every use builds a new GenericOdooServices.
    /// </summary>
    private GenericOdooServices Odoo => new GenericOdooServices(Configuration, Cache, Logging);

    /// <summary>
    /// Every row carries the same tag, so the assertions can expect names such as "Stage " + tag.
    /// Team, issue and resolution are written through DisplayName and CompleteName, yet the lookup
    /// tests read them back as Name.
    /// </summary>
    private Lookups CreateLookups()
    {
        string tag = Unique("T");
        return new Lookups(
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new HelpdeskStageOdooModel { Name = "Stage " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new HelpdeskTeamOdooModel { DisplayName = "Team " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new HelpdeskTicketTypeOdooModel { Name = "Type " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new IssueCategoryOdooModel { CompleteName = "Issue " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResolutionCategoryOdooModel { CompleteName = "Resolution " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResUsersOdooModel { Name = "User " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResCompanyOdooModel { Name = "Company " + tag })),
            Odoo.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel { Name = "Partner " + tag })),
            tag);
    }

    /// <summary>An operator (res.partner + norvaza.res.partner) and one bus: its partners, "-INV" location and "-SYS" product.</summary>
    private (long OperatorId, string BusName) CreateOperatorWithBus()
    {
        // Hyphens are removed and the text is upper-cased, so an input "op-1a" would become
        // "OP1A". The key is used as the company code and as the name prefix.
        string key = Unique("OP").Replace("-", "").ToUpperInvariant();
        long operatorId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = key + " Transport", IsCompany = true }));
        // The operator exists twice, once as res.partner and once as norvaza.res.partner. The two
        // are linked through ResPartnerId.
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel { Name = key + " Transport", IsCompany = true, ResPartnerId = operatorId, XResCompanyCode = key }));
        // The bus name has the form "<key>-0001-BUS". Replacing the suffix gives the names of the
        // "-INV" location and the "-SYS" product below.
        string name = $"{key}-0001-BUS";
        long busId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = name, ParentId = operatorId, XAssetType = AssetTypeResPartnerOdooEnum.BUS }));
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new NorvazaResPartnerOdooModel
        {
            Name = name, ParentId = operatorId, ResPartnerId = busId, XAssetType = AssetTypeNorvazaResPartnerOdooEnum.BUS, XCategory = PatnerCategoryNorvazaResPartnerOdooEnum.BUS,
            XContactState = ContactStatusNorvazaResPartnerOdooEnum.Active,
        }));
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = name.Replace("-BUS", "-INV") }));
        Odoo.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = name.Replace("-BUS", "-SYS"), DefaultCode = name.Replace("-BUS", "-SYS") }));
        return (operatorId, name);
    }

    /// <summary>
    /// PartnerName carries the bus name, which the bus queries and VehicleName use later. CreatedBy
    /// and UserId are the same user, so both name fields resolve to "User " + tag. The fixed
    /// CreateDate is checked on the round trip.
    /// </summary>
    private static HelpdeskTicket NewTicket(Lookups l, long operatorId, string busName) => new HelpdeskTicket
    {
        Name = "Screen dark " + l.Tag, Title = "Screen dark " + l.Tag, Description = "Front display stays dark",
        PartnerName = busName, OperatorId = operatorId, CreatedBy = l.UserId, UserId = l.UserId, TeamId = l.TeamId, Status = l.StageId,
        TicketTypeId = l.TypeId, IssueCategoryId = l.IssueId, ResolutionCategoryId = l.ResolutionId, CompanyId = l.CompanyId,
        NorvazaCreatedBy = "J. Jansen (VIA)", Priority = PriorityHelpdeskTicketOdooEnum.HighPriority, CreateDate = new DateTime(2024, 5, 6, 7, 8, 9),
    };

    #endregion

    #region Helpdesk tickets

    [Fact]
    public async Task Creates_reads_and_updates_a_ticket()
    {
        Lookups l = CreateLookups();
        OdooHelpdeskServices services = CreateHelpdeskServices();

        // Operator 4711 is not a record this test creates. The test only expects the id to be
        // stored and read back.
        HelpdeskTicket created = services.CreateNewHelpdeskTicket(NewTicket(l, 4711, Unique("BUS")));
        HelpdeskTicket createdAsync = await services.CreateNewHelpdeskTicketAsync(NewTicket(l, 4711, Unique("BUS")));

        Assert.True(created.Id > 0);
        Assert.Equal("Screen dark " + l.Tag, created.Title);
        Assert.Equal("Front display stays dark", created.Description);
        Assert.Equal((l.StageId, l.TeamId, l.UserId, l.TypeId, l.CompanyId), (created.Status, created.TeamId, created.UserId, created.TicketTypeId, created.CompanyId));
        Assert.Equal((l.IssueId, l.ResolutionId, 4711L), (created.IssueCategoryId, created.ResolutionCategoryId, created.OperatorId));
        Assert.Equal(PriorityHelpdeskTicketOdooEnum.HighPriority, created.Priority);
        Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), created.CreateDate);
        // The sync and async calls must each create their own ticket.
        Assert.NotEqual(created.Id, createdAsync.Id);

        created.Description = "Replaced the monitor";
        // The whole ticket is passed along with its id. Each update is then read back with the
        // other form of the call, async after sync and sync after async.
        Assert.True(services.UpdateHelpdeskTicket(created.Id, created));
        Assert.Equal("Replaced the monitor", (await services.LoadHelpdeskTicketByIdAsync(created.Id)).Description);
        createdAsync.Description = "Closed";
        Assert.True(await services.UpdateHelpdeskTicketAsync(createdAsync.Id, createdAsync));
        Assert.Equal("Closed", services.LoadHelpdeskTicketById(createdAsync.Id).Description);
    }

    [Fact]
    public async Task An_unknown_ticket_is_null_and_is_not_updated()
    {
        OdooHelpdeskServices services = CreateHelpdeskServices();
        HelpdeskTicket ticket = new HelpdeskTicket { Description = "none" };

        // Id 999999999 stands for a missing ticket: loads give null and updates give false rather
        // than throwing.
        Assert.Null(services.LoadHelpdeskTicketById(999999999));
        Assert.Null(await services.LoadHelpdeskTicketByIdAsync(999999999));
        Assert.False(services.UpdateHelpdeskTicket(999999999, ticket));
        Assert.False(await services.UpdateHelpdeskTicketAsync(999999999, ticket));
    }

    [Fact]
    public async Task Loads_the_tickets_of_an_operator_and_of_a_bus()
    {
        Lookups l = CreateLookups();
        OdooHelpdeskServices services = CreateHelpdeskServices();
        long operatorId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = Unique("Operator") }));
        string bus = Unique("BUS");
        // Two tickets share one bus, and a third uses another bus name. All three share the
        // operator.
        long first = services.CreateNewHelpdeskTicket(NewTicket(l, operatorId, bus)).Id;
        long second = services.CreateNewHelpdeskTicket(NewTicket(l, operatorId, bus)).Id;
        long other = services.CreateNewHelpdeskTicket(NewTicket(l, operatorId, Unique("BUS"))).Id;

        // Order() is applied because the test expects no particular order from the service.
        Assert.Equal([first, second, other], services.LoadHelpdeskTicketsByOperatorId(operatorId).Select(t => t.Id).Order());
        Assert.Equal([first, second, other], (await services.LoadHelpdeskTicketsByOperatorIdAsync(operatorId)).Select(t => t.Id).Order());
        // Both the bus and the vehicle-name query match on the bus name. The test needs the two
        // Unique("BUS") calls to give different names, or "other" would match too.
        Assert.Equal([first, second], services.LoadHelpdeskTicketsByBusId(bus).Select(t => t.Id).Order());
        Assert.Equal([first, second], (await services.LoadHelpdeskTicketsByVehicleNameAsync(bus)).Select(t => t.Id).Order());
    }

    [Fact]
    public void Loads_the_lookup_lists()
    {
        Lookups l = CreateLookups();
        OdooHelpdeskServices services = CreateHelpdeskServices();

        Assert.Contains(services.LoadHelpdeskStages(), x => x.Id == l.StageId && x.Name == "Stage " + l.Tag);
        Assert.Contains(services.LoadHelpdeskTeams(), x => x.Id == l.TeamId && x.Name == "Team " + l.Tag);
        Assert.Contains(services.LoadTicketTypes(), x => x.Id == l.TypeId && x.Name == "Type " + l.Tag);
        Assert.Contains(services.LoadIssueCategories(), x => x.Id == l.IssueId && x.Name == "Issue " + l.Tag);
        Assert.Contains(services.LoadResolutionCategories(), x => x.Id == l.ResolutionId && x.Name == "Resolution " + l.Tag);
        Assert.Contains(services.LoadUsers(), x => x.Id == l.UserId && x.Name == "User " + l.Tag);
        Assert.Contains(services.LoadCompanies(), x => x.Id == l.CompanyId && x.Name == "Company " + l.Tag);
        Assert.Contains(services.LoadPartners(), x => x.Id == l.PartnerId && x.Name == "Partner " + l.Tag);
    }

    #endregion

    #region Ticket views

    [Fact]
    public async Task Loads_a_ticket_view_with_the_names_filled_in()
    {
        Lookups l = CreateLookups();
        long id = CreateHelpdeskServices().CreateNewHelpdeskTicket(NewTicket(l, 4711, Unique("BUS"))).Id;

        MTTicket ticket = CreateTicketServices().LoadTicketById(id);
        MTTicket? ticketAsync = await CreateTicketServices().LoadTicketByIdAsync(id);

        Assert.Equal(id, ticket.Id);
        Assert.Equal(("Stage " + l.Tag, "Team " + l.Tag, "Type " + l.Tag), (ticket.StatusStr, ticket.TeamStr, ticket.TicketTypeStr));
        Assert.Equal(("Issue " + l.Tag, "Resolution " + l.Tag), (ticket.IssueCategoryStr, ticket.ResolutionCategoryStr));
        Assert.Equal(("User " + l.Tag, "User " + l.Tag, "Company " + l.Tag), (ticket.CreatedByStr, ticket.AssigneeStr, ticket.CompanyStr));
        // Priority comes out as the enum member's name in text.
        Assert.Equal("HighPriority", ticket.Priority);
        Assert.Equal("J. Jansen (VIA)", ticket.NorvazaCreatedByStr);
        Assert.Equal("Team " + l.Tag, ticketAsync!.TeamStr);
        // An unknown id gives a null view.
        Assert.Null(CreateTicketServices().LoadTicketById(999999999));
    }

    [Fact]
    public async Task Loads_the_ticket_views_of_an_operator()
    {
        Lookups l = CreateLookups();
        long operatorId = Odoo.CreateItem(OdooDictionaryModel.Create(() => new ResPartnerOdooModel { Name = Unique("Operator") }));
        long id = CreateHelpdeskServices().CreateNewHelpdeskTicket(NewTicket(l, operatorId, Unique("BUS"))).Id;

        // Assert.Single also returns the one element, which the assertions below use.
        MTTicket ticket = Assert.Single(CreateTicketServices().LoadTicketsByOperatorId(operatorId));
        MTTicket ticketAsync = Assert.Single(await CreateTicketServices().LoadTicketsByOperatorIdAsync(operatorId));

        Assert.Equal((id, "Stage " + l.Tag), (ticket.Id, ticket.StatusStr));
        Assert.Equal((id, "User " + l.Tag), (ticketAsync.Id, ticketAsync.AssigneeStr));
    }

    [Fact]
    public async Task Loads_the_ticket_views_of_a_bus_with_its_vehicle()
    {
        Lookups l = CreateLookups();
        (long operatorId, string busName) = CreateOperatorWithBus();
        long id = CreateHelpdeskServices().CreateNewHelpdeskTicket(NewTicket(l, operatorId, busName)).Id;

        // Without the flag, Vehicle stays null. With true, Vehicle is filled and carries the bus
        // name.
        MTTicket plain = Assert.Single(CreateTicketServices().LoadTicketsByBusId(busName));
        MTTicket withBus = Assert.Single(CreateTicketServices().LoadTicketsByBusId(busName, true));
        MTTicket withBusAsync = Assert.Single(await CreateTicketServices().LoadTicketsByBusIdAsync(busName, true));

        Assert.Equal((id, busName, "Team " + l.Tag), (plain.Id, plain.VehicleName, plain.TeamStr));
        Assert.Null(plain.Vehicle);
        Assert.Equal(busName, withBus.Vehicle!.Name);
        Assert.Equal(busName, withBusAsync.Vehicle!.Name);
        // An unknown bus name gives an empty list.
        Assert.Empty(await CreateTicketServices().LoadTicketsByBusIdAsync(Unique("BUS")));
        // LoadTicketById is expected to fill Vehicle without any flag.
        Assert.Equal(busName, CreateTicketServices().LoadTicketById(id).Vehicle!.Name);
    }

    [Fact]
    public void Builds_a_ticket_view_from_provided_lists()
    {
        // Ids 1 to 6 each match one entry in the lists below. CreatedBy 99 matches no user.
        HelpdeskTicket source = new HelpdeskTicket { Id = 7, Status = 1, TeamId = 2, TicketTypeId = 3, IssueCategoryId = 4, ResolutionCategoryId = 5, UserId = 6, CreatedBy = 99, PartnerName = "VIA-0001-BUS" };
        MTVehicle vehicle = new MTVehicle { Name = "VIA-0001-BUS" };

        // The lists are passed in this order: ticket types, stages, issues, resolutions, teams,
        // users, then the vehicle.
        MTTicket ticket = CreateTicketServices().BuildMTTicketWithProvidedLists(source,
            [new TicketType(3, "Fault", null, null)], [new HelpdeskStage(1, "New", null, null), new HelpdeskStage(2, "Closed", null, null)],
            [new IssueCategory(4, "Display", null, null)], [new ResolutionCategory(5, "Replaced", null, null)],
            [new HelpdeskTeam(2, "Field service", null, null)], [new User(6, "Ann", null, null)], vehicle);

        // Status 1 picks "New" from the two stages.
        Assert.Equal(("New", "Field service", "Fault", "Display", "Replaced"), (ticket.StatusStr, ticket.TeamStr, ticket.TicketTypeStr, ticket.IssueCategoryStr, ticket.ResolutionCategoryStr));
        // UserId 6 resolves to "Ann". CreatedBy 99 finds no user and gives an empty string.
        Assert.Equal(("Ann", ""), (ticket.AssigneeStr, ticket.CreatedByStr));
        // The vehicle passed in is kept as the same instance.
        Assert.Same(vehicle, ticket.Vehicle);
        Assert.Equal("VIA-0001-BUS", ticket.VehicleName);

        // With empty lists and no vehicle, the names come out empty and Vehicle is null.
        MTTicket bare = CreateTicketServices().BuildMTTicketWithProvidedLists(new HelpdeskTicket { Id = 8 }, [], [], [], [], [], []);
        Assert.Equal(("", "", "", null), (bare.StatusStr, bare.TeamStr, bare.AssigneeStr, bare.Vehicle));
    }

    #endregion
}
