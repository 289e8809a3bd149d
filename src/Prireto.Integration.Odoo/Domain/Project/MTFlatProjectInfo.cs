/*
 * Holds one flattened row of project figures: project and company identity, analytic account
 * names, and counts, hours and dates of activity. It has no logic; every value is set from
 * outside, and the numeric and date fields start at zero or DateTime.MinValue.
 */
namespace Prireto.Integration.Odoo.Domain.Project
{
    /// <summary>
    /// Flattened project info view
    /// </summary>
    public class MTFlatProjectInfo
    {
        public long? ProjectId { get; set; }

        /// <summary>
        /// Two company pairs are kept apart: one for the project and one for the analytic account,
        /// and they can differ.
        /// </summary>
        public long? ProjectCompanyId { get; set; }
        public string ProjectCompanyName { get; set; }

        public string ProjectName { get; set; } = string.Empty;

        public long? AnalyticCompanyId { get; set; }
        public string AnalyticCompanyName { get; set; }
        public string AnalyticAccountName { get; set; }

        public int TaskCount { get; set; } = 0;
        public int TimeEntryCount { get; set; } = 0;
        public decimal TimeEntryHours { get; set; } = 0;
        public int EmployeeCount { get; set; } = 0;

        /// <summary>
        /// Both dates start at DateTime.MinValue rather than null, so a row whose dates were never
        /// assigned reports MinValue.
        /// </summary>
        public DateTime FirstTransactionDate { get; set; } = DateTime.MinValue;
        public DateTime LastTransactionDate { get; set; } = DateTime.MinValue;
    }
}
