/*
 * Integration tests of the read services for contacts, companies, employees, analytic accounts,
 * timesheet lines and projects, and of MTProjectInfoServices. Each test writes its records through
 * GenericOdooServices via Create and then picks them out of the results by id, because the Load
 * methods return all records, not only this test's. The project-info tests trace how analytic
 * lines roll up into hours, counts, dates and company names, both per project and per analytic
 * account.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Domain.Project;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Models.AnalyticAccount;
using Prireto.Integration.Odoo.Models.Company;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Employee;
using Prireto.Integration.Odoo.Models.Project;
using Prireto.Integration.Odoo.Models.TimeTransaction;
using Prireto.Integration.Odoo.Reporting;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class ContactAndProjectTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    private GenericOdooServices Generic => new GenericOdooServices(Configuration, Cache, Logging);

    /// <summary>
    /// The model is passed as an expression, as OdooDictionaryModel.Create takes it, rather than as
    /// a built instance. The new record's id is returned.
    /// </summary>
    private long Create<T>(System.Linq.Expressions.Expression<Func<T>> model) where T : IOdooModel, new() => Generic.CreateItem(OdooDictionaryModel.Create(model));

    /// <summary>
    /// Writes one analytic line named "work": hours go to UnitAmount and money to Amount. A null
    /// projectId ties the line to the account only.
    /// </summary>
    private long Line(long accountId, long? projectId, double hours, decimal amount, long userId, DateTime date) =>
        Create(() => new AccountAnalyticLineOdooModel { Name = "work", AccountId = accountId, ProjectId = projectId, UnitAmount = hours, Amount = amount, UserId = userId, Date = date });

    [Fact]
    public void Contacts_and_their_categories_are_loaded()
    {
        // A category with no fields set is enough, because only its id is used.
        long categoryId = Create(() => new ResPartnerCategoryOdooModel());
        string name = Unique("Partner");
        long partnerId = Create(() => new ResPartnerOdooModel { Name = name, CategoryId = new[] { categoryId } });
        ContactServices services = new ContactServices(Configuration, Cache, Logging);

        // Single by id is used because Load returns every partner on the server.
        ResPartnerOdooModel partner = services.Load().Single(p => p.Id == partnerId);

        Assert.Equal(name, partner.Name);
        // CategoryId is an array of ids. The loaded partner must return exactly the one category
        // it was given.
        Assert.Equal(new[] { categoryId }, partner.CategoryId);
        Assert.Contains(services.LoadCategories(), c => c.Id == categoryId);
    }

    [Fact]
    public void Companies_employees_and_analytic_accounts_are_loaded()
    {
        string company = Unique("Company");
        long companyId = Create(() => new ResCompanyOdooModel { Name = company });
        // An employee with no fields set; the test only checks that Load contains it.
        long employeeId = Create(() => new HrEmployeeOdooModel());
        long accountId = Create(() => new AccountAnalyticAccountOdooModel { Name = Unique("Account"), CompanyId = companyId });

        Assert.Equal(company, new CompanyServices(Configuration, Cache, Logging).Load().Single(c => c.Id == companyId).Name);
        Assert.Contains(new EmployeeServices(Configuration, Cache, Logging).Load(), e => e.Id == employeeId);
        Assert.Equal(companyId, new AnalyticAccountServices(Configuration, Cache, Logging).Load().Single(a => a.Id == accountId).CompanyId);
    }

    [Fact]
    public void Timesheet_lines_are_loaded_all_by_project_and_by_account()
    {
        long account = Create(() => new AccountAnalyticAccountOdooModel { Name = Unique("Account") });
        long otherAccount = Create(() => new AccountAnalyticAccountOdooModel { Name = Unique("Account") });
        // Both projects share one account. The third line below uses another account and no
        // project, so the filters can be told apart.
        long project = Create(() => new ProjectProjectOdooModel { Name = Unique("Project"), AnalyticAccountId = account });
        long otherProject = Create(() => new ProjectProjectOdooModel { Name = Unique("Project"), AnalyticAccountId = account });
        long inProject = Line(account, project, 2, 100, 1, DateTime.Today);
        long inOtherProject = Line(account, otherProject, 3, 150, 1, DateTime.Today);
        long elsewhere = Line(otherAccount, null, 4, 200, 1, DateTime.Today);
        TimeTransactionServices services = new TimeTransactionServices(Configuration, Cache, Logging);

        // Superset is used because Load may return other tests' lines as well as these three.
        Assert.Superset(new HashSet<long> { inProject, inOtherProject, elsewhere }, services.Load().Select(l => l.Id).ToHashSet());
        // Filtering by project leaves out inOtherProject, even though that line has the same
        // account.
        Assert.Equal(new[] { inProject }, services.LoadForProject(project).Select(l => l.Id));
        // Filtering by account ignores the project. Both lines are expected, in creation order,
        // since Assert.Equal compares in order.
        Assert.Equal(new[] { inProject, inOtherProject }, services.LoadForAnalyticAccount(account).Select(l => l.Id));
        Assert.Equal(new[] { elsewhere }, services.LoadForAnalyticAccount(otherAccount).Select(l => l.Id));
    }

    [Fact]
    public void Projects_and_tasks_are_loaded_and_a_project_is_updated()
    {
        long projectId = Create(() => new ProjectProjectOdooModel { Name = Unique("Project") });
        long taskId = Create(() => new ProjectTaskOdooModel { Name = Unique("Task"), ProjectId = projectId });
        ProjectServices services = new ProjectServices(Configuration, Cache, Logging);
        string renamed = Unique("Renamed");

        // The dictionary holds only Name, so only the name is sent.
        services.Update(projectId, OdooDictionaryModel.Create(() => new ProjectProjectOdooModel { Name = renamed }));

        Assert.Equal(renamed, services.Load().Single(p => p.Id == projectId).Name);
        Assert.Equal(projectId, services.LoadTasks().Single(t => t.Id == taskId).ProjectId);
        // Id 0 is expected to be rejected with OdooConfigurationException.
        Assert.Throws<OdooConfigurationException>(() => services.Update(0, OdooDictionaryModel.Create(() => new ProjectProjectOdooModel { Name = renamed })));
    }

    [Fact]
    public void Project_info_sums_hours_counts_tasks_and_users_and_names_the_companies()
    {
        string projectCompany = Unique("PrjCo");
        string accountCompany = Unique("AccCo");
        // The project and the account get different companies, so the flat record's two company
        // names can be told apart.
        long projectCompanyId = Create(() => new ResCompanyOdooModel { Name = projectCompany });
        long accountCompanyId = Create(() => new ResCompanyOdooModel { Name = accountCompany });
        string account = Unique("Account");
        long accountId = Create(() => new AccountAnalyticAccountOdooModel { Name = account, CompanyId = accountCompanyId });
        long projectId = Create(() => new ProjectProjectOdooModel { Name = Unique("Project"), AnalyticAccountId = accountId, CompanyId = projectCompanyId });
        // A project without an analytic account, used for the message case.
        long bareProjectId = Create(() => new ProjectProjectOdooModel { Name = Unique("Project") });
        Create(() => new ProjectTaskOdooModel { Name = "a", ProjectId = projectId });
        Create(() => new ProjectTaskOdooModel { Name = "b", ProjectId = projectId });
        // Users 7, 7 and 8 give an EmployeeCount of 2. Hours 1.5 + 2.25 + 4 give 7.75. The amounts
        // are not asserted.
        Line(accountId, projectId, 1.5, 900, 7, new DateTime(2024, 3, 2));
        Line(accountId, projectId, 2.25, 800, 7, new DateTime(2024, 3, 9));
        Line(accountId, projectId, 4, 700, 8, new DateTime(2024, 3, 5));

        IList<MTProjectInfo> infos = new MTProjectInfoServices(Configuration, Cache, Logging).LoadProjectInfo();
        MTFlatProjectInfo flat = infos.Single(i => i.OdooProject.Id == projectId).ToFlatRecord();
        MTProjectInfo bare = infos.Single(i => i.OdooProject.Id == bareProjectId);

        // TimeEntryHours is a decimal, hence 7.75m.
        Assert.Equal(7.75m, flat.TimeEntryHours);
        Assert.Equal((2, 3, 2), (flat.TaskCount, flat.TimeEntryCount, flat.EmployeeCount));
        // The third line's date falls between the other two. The expected first and last dates are
        // therefore the earliest and latest dates, not those of the first and last lines created.
        Assert.Equal((new DateTime(2024, 3, 2), new DateTime(2024, 3, 9)), (flat.FirstTransactionDate, flat.LastTransactionDate));
        Assert.Equal((account, projectCompany, accountCompany), (flat.AnalyticAccountName, flat.ProjectCompanyName, flat.AnalyticCompanyName));
        // A project without an account expects exactly this one message and no time entries.
        Assert.Equal(new[] { "No analytic account specified" }, bare.Messages);
        Assert.Equal(0, bare.ToFlatRecord().TimeEntryCount);
    }

    [Fact]
    public void Analytic_account_info_gives_one_flat_record_per_project_with_counts()
    {
        string company = Unique("Company");
        long companyId = Create(() => new ResCompanyOdooModel { Name = company });
        long accountId = Create(() => new AccountAnalyticAccountOdooModel { Name = Unique("Account"), CompanyId = companyId });
        // An account with no projects and no lines, used for the empty case.
        long emptyAccountId = Create(() => new AccountAnalyticAccountOdooModel { Name = Unique("Account") });
        long first = Create(() => new ProjectProjectOdooModel { Name = "first", AnalyticAccountId = accountId, CompanyId = companyId });
        long second = Create(() => new ProjectProjectOdooModel { Name = "second", AnalyticAccountId = accountId });
        // Two lines on "first" and one line on the account with no project. This gives 3 lines for
        // the account, 2 for "first" and 0 for "second".
        Line(accountId, first, 1, 10, 1, DateTime.Today);
        Line(accountId, first, 1, 10, 1, DateTime.Today);
        Line(accountId, null, 1, 10, 1, DateTime.Today);

        IList<MTAnalyticAccountInfo> infos = new MTProjectInfoServices(Configuration, Cache, Logging).LoadAnalyticAccountInfo();
        // One flat record per project. Each record repeats the account-level counts and company.
        IList<MTFlatAnalyticAccountInfo> records = infos.Single(i => i.AnalyticAccountId == accountId).ToFlatRecords();
        MTFlatAnalyticAccountInfo empty = infos.Single(i => i.AnalyticAccountId == emptyAccountId).ToFlatRecords().Single();

        // Projects are expected in creation order, "first" then "second".
        Assert.Equal(new long?[] { first, second }, records.Select(r => r.ProjectId));
        Assert.All(records, r => Assert.Equal((2, 3, company), (r.ProjectCount, r.AnalyticLineCount, r.AnalyticCompanyName)));
        Assert.Equal(new[] { 2, 0 }, records.Select(r => r.ProjectLineCount));
        // Only "first" was given a company, so "second" reports null.
        Assert.Equal(new[] { company, null }, records.Select(r => r.ProjectCompanyName));
        // An account without projects still yields one record, with a null ProjectId and zero
        // counts.
        Assert.Equal((null, 0, 0), (empty.ProjectId, empty.ProjectCount, empty.AnalyticLineCount));
    }
}
