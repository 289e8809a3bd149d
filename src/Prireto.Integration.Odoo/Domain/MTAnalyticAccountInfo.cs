/*
 * Gathers an analytic account with its projects, analytic lines and project companies, then
 * flattens it into rows. Callers fill the account fields and the three lists first. ToFlatRecords
 * then reads them, and CreateFlatRecord stamps each row with the account fields and the total
 * project and line counts. Messages is only a collection here; the flattening does not read it.
 */
using Prireto.Common.Core.Extensions;

using Prireto.Integration.Odoo.Models.AnalyticAccount;
using Prireto.Integration.Odoo.Models.Company;
using Prireto.Integration.Odoo.Models.Project;
using Prireto.Integration.Odoo.Models.TimeTransaction;

namespace Prireto.Integration.Odoo.Domain;
public class MTAnalyticAccountInfo
{
    public AccountAnalyticAccountOdooModel? OdooAnalyticalAccount { get; set; }

    // The key Analytical account
    public long AnalyticAccountId { get; set; }
    public string AnalyticAccountName { get; set; }
    public long? AnalyticCompanyId { get; set; }
    public string? AnalyticCompanyName { get; set; }
    public IList<ProjectProjectOdooModel> OdooProjects { get; } = new List<ProjectProjectOdooModel>();
    public IList<AccountAnalyticLineOdooModel> AnalyticLines { get; } = new List<AccountAnalyticLineOdooModel>();
    public IList<ResCompanyOdooModel> ProjectCompanies { get; } = new List<ResCompanyOdooModel>();
    public IList<string> Messages { get; } = new List<string>();

    /// <summary>
    /// Returns one row per project, or a single account-only row when there are no projects.
    /// Example: projects A and B with five lines, three tagged A and two tagged B, give two rows.
    /// Each row has ProjectCount 2 and AnalyticLineCount 5, and ProjectLineCount is 3 for A and 2
    /// for B.
    /// </summary>
    public IList<MTFlatAnalyticAccountInfo> ToFlatRecords()
    {
        IList<MTFlatAnalyticAccountInfo> records = new List<MTFlatAnalyticAccountInfo>();
        var baseRecord = CreateFlatRecord();
        var projectCount = OdooProjects.Count;

        if (projectCount == 0)
        {
            records.Add(baseRecord);

            return records;
        }

        foreach (var odooProject in OdooProjects)
        {
            var newRecord = CreateFlatRecord();

            newRecord.ProjectId = odooProject.Id;
            newRecord.ProjectName = odooProject.Name.OrEmpty();
            newRecord.ProjectCompanyId = odooProject.CompanyId;
            // The company is matched by id in ProjectCompanies. Without a match,
            // ProjectCompanyName stays null while ProjectCompanyId is still set.
            var projectCompany = ProjectCompanies.FirstOrDefault(comp => comp.Id == odooProject.CompanyId);
            if (projectCompany != null)
            {
                newRecord.ProjectCompanyName = projectCompany.Name;
            }

            newRecord.ProjectLineCount = AnalyticLines.Count(line => line.ProjectId == odooProject.Id);

            records.Add(newRecord);
        }

        return records;
    }

    /// <summary>
    /// Fills the account part of a row, and OrEmpty turns a null account name into an empty one.
    /// The counts are totals over the whole account, not per project.
    /// </summary>
    private MTFlatAnalyticAccountInfo CreateFlatRecord()
    {
        return new MTFlatAnalyticAccountInfo()
        {
            AnalyticAccountId = AnalyticAccountId,
            AnalyticAccountName = AnalyticAccountName.OrEmpty(),
            AnalyticCompanyId = AnalyticCompanyId,
            AnalyticCompanyName = AnalyticCompanyName,
            ProjectCount = OdooProjects.Count,
            AnalyticLineCount = AnalyticLines.Count
        };
    }
}
