/*
 * Reads and writes Odoo helpdesk tickets and loads the lookup lists around them, turning Odoo
 * models into domain objects. Each ticket read builds an OdooFilter on one field, hands it to the
 * base class's LoadItem or LoadItems, and wraps each result in a HelpdeskTicket. Create and update
 * convert the domain ticket with ToOdooDictionaryModel. Create then reads the new record back by
 * ID, and update first checks that the ID exists using the same lookup. Lookup lists go through
 * the shared cache service under fixed keys, filled by the private DoLoad methods.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Helpdesk;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services
{
    public class OdooHelpdeskServices : OdooServicesBase, IOdooHelpdeskServices
    {
        /// <summary>
        /// Logger typed to this class, separate from any logging the base class sets up from the
        /// same factory; used only for the missing-ID warnings in the update methods.
        /// </summary>
        private readonly ILogger<OdooHelpdeskServices> _logger;
        public OdooHelpdeskServices(
            IOdooConfigurationProvider configurationProvider,
            ICacheService cacheService,
            ILoggerFactory loggerFactory)
            : base(configurationProvider, cacheService, loggerFactory)
        {
            _logger = loggerFactory.CreateLogger<OdooHelpdeskServices>();
        }

        /// <summary>
        /// Filters on Id equality and returns null when LoadItem finds no record; the create and
        /// update methods depend on that null.
        /// </summary>
        public HelpdeskTicket LoadHelpdeskTicketById(long id)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.Id, id);
            var resultItem = LoadItem<Models.Helpdesk.HelpdeskTicketOdooModel>(filter);
            if (resultItem == null)
            {
                return null;
            }

            var response = new HelpdeskTicket(resultItem);

            return response;
        }

        /// <summary>
        /// Awaited twin of LoadHelpdeskTicketById with the same null result for an unknown ID.
        /// </summary>
        public async Task<HelpdeskTicket> LoadHelpdeskTicketByIdAsync(long id)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.Id, id);
            var resultItem = await LoadItemAsync<Models.Helpdesk.HelpdeskTicketOdooModel>(filter);
            if (resultItem == null)
            {
                return null;
            }

            var response = new HelpdeskTicket(resultItem);

            return response;
        }

        /// <summary>
        /// The filter compares busId with the ticket's PartnerName field, not a bus field, and
        /// passes 1 as the second argument to LoadItems.
        /// </summary>
        public IList<HelpdeskTicket> LoadHelpdeskTicketsByBusId(string busId)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.PartnerName, busId);
            var result = LoadItems<Models.Helpdesk.HelpdeskTicketOdooModel>(filter, 1);
            var response = result.Select(item =>
            {
                return new HelpdeskTicket(item);
            }).ToList();
            return response;
        }

        /// <summary>
        /// Same PartnerName filter and argument 1 as LoadHelpdeskTicketsByBusId, awaited; the value
        /// compared is the partner name whatever the method name says.
        /// </summary>
        public async Task<IList<HelpdeskTicket>> LoadHelpdeskTicketsByVehicleNameAsync(string busId)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.PartnerName, busId);
            var result = await LoadItemsAsync<Models.Helpdesk.HelpdeskTicketOdooModel>(filter,1);
            var response = result.Select(item =>
            {
                return new HelpdeskTicket(item);
            }).ToList();
            return response;
        }

        /// <summary>
        /// Matches tickets whose CommercialPartnerId equals operatorId and passes 50 as the second
        /// argument to LoadItems.
        /// </summary>
        public IList<HelpdeskTicket> LoadHelpdeskTicketsByOperatorId(long operatorId)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.CommercialPartnerId, operatorId);
            var result = LoadItems<Models.Helpdesk.HelpdeskTicketOdooModel>(filter, 50);
            var response = result.Select(item =>
            {
                return new HelpdeskTicket(item);
            }).ToList();
            return response;
        }

        public async Task<IList<HelpdeskTicket>> LoadHelpdeskTicketsByOperatorIdAsync(long operatorId)
        {
            var filter = OdooFilter<Models.Helpdesk.HelpdeskTicketOdooModel>.Create().EqualTo(x => x.CommercialPartnerId, operatorId);
            // Passes 1 as the second argument, where the synchronous version passes 50.
            var result = await LoadItemsAsync<Models.Helpdesk.HelpdeskTicketOdooModel>(filter, 1);
            var response = result.Select(item =>
            {
                return new HelpdeskTicket(item);
            }).ToList();
            return response;
        }

        public HelpdeskTicket CreateNewHelpdeskTicket(HelpdeskTicket helpdeskTicket)
        {
            // ToOdooDictionaryModel gives the field dictionary sent to Odoo; CreateItem returns
            // the new record's ID.
            var saveItem = helpdeskTicket.ToOdooDictionaryModel();
            var id = CreateItem<Models.Helpdesk.HelpdeskTicketOdooModel>(saveItem);
            // Returns the record as read back by ID rather than the input object, so the caller
            // sees the fields as Odoo holds them; this is null if the lookup finds nothing.
            return LoadHelpdeskTicketById(id);
        }

        public async Task<HelpdeskTicket> CreateNewHelpdeskTicketAsync(HelpdeskTicket helpdeskTicket)
        {
            var saveItem = helpdeskTicket.ToOdooDictionaryModel();
            var id = await CreateItemAsync<Models.Helpdesk.HelpdeskTicketOdooModel>(saveItem);
            // Same read-back as the synchronous create, awaited, with the same possible null.
            var resultItem = await LoadHelpdeskTicketByIdAsync(id);
            return resultItem;
        }

        public bool UpdateHelpdeskTicket(long id, HelpdeskTicket helpdeskTicket)
        {
            // A missing ID logs a warning and returns false without sending an update. The loaded
            // ticket is only tested for null and is not merged, so whatever ToOdooDictionaryModel
            // builds from helpdeskTicket is what gets sent.
            var existingItem = LoadHelpdeskTicketById(id);
            if (existingItem == null)
            {
                _logger.LogWarning("Update unsuccessful, ID [{id}] doesn't exist", id);
                return false;
            }

            var saveItem = helpdeskTicket.ToOdooDictionaryModel();
            // The result is UpdateItem's own success flag.
            var result = UpdateItem<Models.Helpdesk.HelpdeskTicketOdooModel>(id, saveItem);
            return result;
        }

        public async Task<bool> UpdateHelpdeskTicketAsync(long id, HelpdeskTicket helpdeskTicket)
        {
            // Same existence check as the synchronous update, awaited.
            var existingItem = await LoadHelpdeskTicketByIdAsync(id);
            if (existingItem == null)
            {
                _logger.LogWarning("Update unsuccessful, ID [{id}] doesn't exist", id);
                return false;
            }

            var saveItem = helpdeskTicket.ToOdooDictionaryModel();
            var result = await UpdateItemAsync<Models.Helpdesk.HelpdeskTicketOdooModel>(id, saveItem);
            return result;
        }

        public IList<TicketType> LoadTicketTypes()
        {
            // Each lookup list has its own key under the "helpdesk." prefix, and a renamed key is
            // treated as a separate cache entry.
            return _cacheService.GetOrLoadList("helpdesk.TicketTypeList", DoLoadTicketTypesFromOdoo());
        }

        public IList<Company> LoadCompanies()
        {
            return _cacheService.GetOrLoadList("helpdesk.CompanyList", DoLoadCompaniesFromOdoo());
        }

        public IList<HelpdeskStage> LoadHelpdeskStages()
        {
            return _cacheService.GetOrLoadList("helpdesk.helpdeskStagesList", DoLoadHelpdeskStagesFromOdoo());
        }

        public IList<IssueCategory> LoadIssueCategories()
        {
            return _cacheService.GetOrLoadList("helpdesk.issueCategoriesList", DoLoadIssueCategoriesFromOdoo());
        }

        public IList<ResolutionCategory> LoadResolutionCategories()
        {
            return _cacheService.GetOrLoadList("helpdesk.resolutionCategoriesList", DoLoadResolutionCategoriesFromOdoo());
        }

        public IList<HelpdeskTeam> LoadHelpdeskTeams()
        {
            return _cacheService.GetOrLoadList("helpdesk.helpdeskTeamsList", DoLoadHelpdeskTeamsFromOdoo());
        }

        public IList<User> LoadUsers()
        {
            return _cacheService.GetOrLoadList("helpdesk.userList", DoLoadUsersFromOdoo());
        }

        public IList<ResPartner> LoadPartners()
        {
            // Partners use GetOrLoad rather than GetOrLoadList, unlike the other lookup lists.
            return _cacheService.GetOrLoad("helpdesk.partnerList", DoLoadPartnersFromOdoo());
        }

        private IList<TicketType> DoLoadTicketTypesFromOdoo()
        {
            // Calls LoadItems with no filter argument and wraps each record; the DoLoad methods
            // below follow the same read-then-wrap pattern.
            var resultItems = LoadItems<Models.Helpdesk.HelpdeskTicketTypeOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new TicketType(item);
            }).ToList();
            return items;
        }

        private IList<Company> DoLoadCompaniesFromOdoo()
        {
            var resultItems = LoadItems<Models.Company.ResCompanyOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new Company(item);
            }).ToList();
            return items;
        }

        private IList<ResPartner> DoLoadPartnersFromOdoo()
        {
            // Partners come from NorvazaResPartnerOdooModel and are wrapped as ResPartner.
            var resultItems = LoadItems<Models.Contact.NorvazaResPartnerOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new ResPartner(item);
            }).ToList();
            return items;
        }

        private IList<HelpdeskStage> DoLoadHelpdeskStagesFromOdoo()
        {
            var resultItems = LoadItems<Models.Helpdesk.HelpdeskStageOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new HelpdeskStage(item);
            }).ToList();
            return items;
        }

        private IList<IssueCategory> DoLoadIssueCategoriesFromOdoo()
        {
            // Issue categories use LoadItemsSafe instead of LoadItems, as resolution categories do
            // below; the other lookups use LoadItems.
            var resultItems = LoadItemsSafe<Models.Helpdesk.IssueCategoryOdooModel>();

            var items = resultItems.Select(item =>
            {
                return new IssueCategory(item);
            }).ToList();
            return items;
        }

        private IList<ResolutionCategory> DoLoadResolutionCategoriesFromOdoo()
        {
            var resultItems = LoadItemsSafe<Models.Helpdesk.ResolutionCategoryOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new ResolutionCategory(item);
            }).ToList();
            return items;
        }

        private IList<HelpdeskTeam> DoLoadHelpdeskTeamsFromOdoo()
        {
            var resultItems = LoadItems<Models.Helpdesk.HelpdeskTeamOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new HelpdeskTeam(item);
            }).ToList();
            return items;
        }

        private IList<User> DoLoadUsersFromOdoo()
        {
            // Users come from NorvazaResUsersOdooModel and are wrapped as User.
            var resultItems = LoadItems<Models.Contact.NorvazaResUsersOdooModel>();
            var items = resultItems.Select(item =>
            {
                return new User(item);
            }).ToList();
            return items;
        }
    }
}
