/*
 * Builds report rows from Odoo data in two shapes: one MTProjectInfo per project and one
 * MTAnalyticAccountInfo per analytic account. Each load fetches whole lists through the project,
 * company and analytic-account services, then runs UpdateWith steps that match records by id in
 * memory. Time entries and analytic lines are fetched last, with one service call per row. Step
 * order matters, because later steps read fields that earlier ones fill.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Domain.Project;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.AnalyticAccount;
using Prireto.Integration.Odoo.Models.Company;
using Prireto.Integration.Odoo.Models.Employee;
using Prireto.Integration.Odoo.Models.Project;
using Prireto.Integration.Odoo.Services;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Reporting;

public class MTProjectInfoServices :  OdooServicesBase
{
    private readonly IProjectServices _projectServices;
    private readonly IEmployeeServices _employeeServices;
    private readonly ICompanyServices _companyServices;
    private readonly IAnalyticAccountServices _analyticAccountServices;
    private readonly ITimeTransactionServices _timeTransactionServices;
    private readonly ILogger<MTProjectInfoServices> _logger;

    public MTProjectInfoServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory)
        : base(configurationProvider, cacheService, loggerFactory)
    {
        // The helper services are created here rather than injected, and each shares this
        // instance's configuration provider, cache service and logger factory.
        _projectServices = new ProjectServices(configurationProvider, cacheService, loggerFactory);
        _employeeServices = new EmployeeServices(configurationProvider, cacheService, loggerFactory);
        _companyServices = new CompanyServices(configurationProvider, cacheService, loggerFactory);
        _analyticAccountServices = new AnalyticAccountServices(configurationProvider, cacheService, loggerFactory);
        _timeTransactionServices = new TimeTransactionServices(configurationProvider, cacheService, loggerFactory);
        _logger = loggerFactory.CreateLogger<MTProjectInfoServices>();
    }

    public IList<MTProjectInfo> LoadProjectInfo()
    {
        var projects = _projectServices.Load();
        var employees = _employeeServices.Load();
        var companies = _companyServices.Load();
        var analyticAccounts = _analyticAccountServices.Load();
        var projectTasks = _projectServices.LoadTasks();
            
        var result = projects
            .Select(project =>
            {
                return new MTProjectInfo
                {
                    OdooProject = project,
                    ProjectCompanyId = project.CompanyId
                };
            })
            .ToList();

        // UpdateWithAnalyticAccountInfo must run before UpdateWithCompanyInfo, because it sets
        // AnalyticCompanyId, which the company step reads. Swapping them would resolve the
        // analytic company before its id is set.
        UpdateWithTaskInfo(result, projectTasks);
        UpdateWithAnalyticAccountInfo(result, analyticAccounts);
        UpdateWithCompanyInfo(result, companies);
        // This step issues one LoadForProject call per project, so 50 projects mean 50 calls after
        // the bulk loads.
        UpdateWithTimeEntries(result);
            
        return result;
    }

    /// <summary>
    /// Seeds one row per account with its id, its name passed through OrEmpty, and its company id.
    /// </summary>
    public IList<MTAnalyticAccountInfo> LoadAnalyticAccountInfo()
    {
        var accounts = _analyticAccountServices.Load();
        var projects = _projectServices.Load();
        var employees = _employeeServices.Load();
        var companies = _companyServices.Load();

        var result = accounts
            .Select(aac =>
            {
                return new MTAnalyticAccountInfo
                {
                    OdooAnalyticalAccount = aac,
                    AnalyticAccountId = aac.Id,
                    AnalyticAccountName = aac.Name.OrEmpty(),
                    AnalyticCompanyId = aac.CompanyId
                };
            })
            .ToList();

        // UpdateWithProjectInfo must precede UpdateWithCompanyInfo, since the company step walks
        // OdooProjects to fill ProjectCompanies.
        UpdateWithProjectInfo(result, projects);
        UpdateWithCompanyInfo(result, companies);
        UpdateWithAnalyticLines(result);
            
        return result;
    }
        
    /// <summary>
    /// Calls LoadForAnalyticAccount once per row and appends the lines without clearing, so running
    /// it twice on the same list adds them again.
    /// </summary>
    private void UpdateWithAnalyticLines(List<MTAnalyticAccountInfo> result)
    {
        foreach (var resultItem in result)
        {
            var analyticLines = _timeTransactionServices.LoadForAnalyticAccount(resultItem.AnalyticAccountId);
            _logger.LogDebug("Loaded {lineCount} entries for {accountid} - {accountName}", analyticLines.Count, resultItem.AnalyticAccountId, resultItem.AnalyticAccountName);

            foreach (var analyticLine in analyticLines)
            {
                resultItem.AnalyticLines.Add(analyticLine);
            }
        }
    }
        
    private void UpdateWithProjectInfo(IList<MTAnalyticAccountInfo> result, IList<ProjectProjectOdooModel> projects)
    {
        foreach (var resultItem in result)
        {
            // Scans the whole project list for each account; 20 accounts and 200 projects take
            // 4,000 comparisons.
            var matchingProjects = projects.Where(item => item.AnalyticAccountId == resultItem.AnalyticAccountId);

            foreach (var project in matchingProjects)
            {
                resultItem.OdooProjects.Add(project);
            }
        }
    }
        
    /// <summary>
    /// Uses the first company whose id matches; a null company name becomes an empty string, and
    /// rows without an id or a match keep their current name.
    /// </summary>
    private void UpdateWithCompanyInfo(IList<MTAnalyticAccountInfo> result, IList<ResCompanyOdooModel> companies)
    {
        // Update companies for analytical accounts
        foreach (var resultItem in result)
        {
            if (resultItem.AnalyticCompanyId != null)
            {
                var analyticCompany = companies.FirstOrDefault(item => item.Id == resultItem.AnalyticCompanyId);
                if (analyticCompany != null)
                {
                    resultItem.AnalyticCompanyName = analyticCompany.Name ?? string.Empty;
                }
            }

            // Update companies for projects
            foreach (var odooProject in resultItem.OdooProjects)
            {
                if (odooProject.CompanyId != null)
                {
                    var projectCompany = companies.FirstOrDefault(item => item.Id == odooProject.CompanyId);
                    if (projectCompany != null)
                    {
                        // One entry is added per project, so two projects in the same company add
                        // that company twice.
                        resultItem.ProjectCompanies.Add(projectCompany);
                    }
                }
            }
        }
    }
        
    private void UpdateWithTaskInfo(List<MTProjectInfo> result, IList<ProjectTaskOdooModel> projectTasks)
    {
        // Update tasks
        foreach (var resultItem in result)
        {
            // Every task is scanned for each row: 3 projects and 100 tasks give 300 comparisons. A
            // task is added to each row whose project id matches its ProjectId.
            var tasks = projectTasks.Where(item => item.ProjectId == resultItem.OdooProject?.Id);
            foreach (var task in tasks)
            {
                resultItem.OdooProjectTasks.Add(task);
            }
        }
    }
        
    /// <summary>
    /// Resolves both company names by id, taking the first match. Name is assigned as is, without
    /// the empty-string fallback of the analytic-account overload, and an unmatched id leaves the
    /// name unchanged.
    /// </summary>
    private void UpdateWithCompanyInfo(List<MTProjectInfo> result, IList<ResCompanyOdooModel> companies)
    {
        // Update companies for projects and analytical accounts
        foreach (var resultItem in result)
        {
            if (resultItem.ProjectCompanyId != null)
            {
                var projectCompany = companies.FirstOrDefault(item => item.Id == resultItem.ProjectCompanyId);
                if (projectCompany != null)
                {
                    resultItem.ProjectCompanyName = projectCompany.Name;
                }
            }

            if (resultItem.AnalyticCompanyId != null)
            {
                var analyticAccountCompany = companies.FirstOrDefault(item => item.Id == resultItem.AnalyticCompanyId);
                if (analyticAccountCompany != null)
                {
                    resultItem.AnalyticCompanyName = analyticAccountCompany.Name;
                }
            }
        }
    }
        
    private void UpdateWithTimeEntries(IList<MTProjectInfo> result)
    {
        foreach (var resultItem in result)
        {
            if (resultItem.OdooProject != null)
            {
                // Rows without a project are skipped; the entries returned here are appended to
                // any already in OdooTimeEntries.
                var timeEntries = _timeTransactionServices.LoadForProject(resultItem.OdooProject.Id);

                _logger.LogDebug("Loaded {timeEntryCount} entries for {projectId} - {projectName}", timeEntries.Count, resultItem.OdooProject.Id, resultItem.OdooProject.Name);

                foreach (var timeEntry in timeEntries)
                {
                    resultItem.OdooTimeEntries.Add(timeEntry);
                }
            }
        }
    }
        
    /// <summary>
    /// If a project has no analytic account, its row gets a message saying none is specified. If
    /// the account id matches no loaded account, the row gets no message and keeps its previous
    /// name and company id.
    /// </summary>
    private void UpdateWithAnalyticAccountInfo(List<MTProjectInfo> result, IList<AccountAnalyticAccountOdooModel> analyticAccounts)
    {
        // Update analytic account name and analytic company id
        foreach (var resultItem in result)
        {
            if (resultItem.OdooProject?.AnalyticAccountId == null)
            {
                resultItem.Messages.Add("No analytic account specified");
            }
            else
            {
                // OdooProject cannot be null here, because the else branch is reached only when
                // both OdooProject and its AnalyticAccountId are set.
                var account = analyticAccounts.FirstOrDefault(item => item.Id == resultItem.OdooProject.AnalyticAccountId);
                if (account != null)
                {
                    resultItem.AnalyticAccountName = account.Name;
                    resultItem.AnalyticCompanyId = account.CompanyId;
                }
            }
        }
    }
}
