/*
 * Flat row built by MTAnalyticAccountInfo.ToFlatRecords. The account fields repeat on every row,
 * the project fields stay null or empty on the account-only row, and ProjectLineCount counts only
 * that project's lines.
 */
using Prireto.Common.Core.Extensions;

namespace Prireto.Integration.Odoo.Domain;

public class MTFlatAnalyticAccountInfo
{
    // The key Analytical account
    public long AnalyticAccountId { get; set; }
    public string AnalyticAccountName { get; set; }
    public long? AnalyticCompanyId { get; set; }
    public string? AnalyticCompanyName { get; set; }

    // The Project (assume 1 to many)
    public long? ProjectId { get; set; }
    public string ProjectName { get; set; } = string.Empty;
    public long? ProjectCompanyId { get; set; }
    public string? ProjectCompanyName { get; set; }

    public int ProjectCount { get; set; }
    public int AnalyticLineCount { get; set; }
    public int ProjectLineCount { get; set; }
}
