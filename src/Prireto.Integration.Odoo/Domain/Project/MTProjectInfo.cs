/*
 * Holds one Odoo project with its tasks, time entries, company and analytic-account details and a
 * message list, and condenses them into one summary row. Callers fill the collections and
 * properties first; ToFlatRecord then reads them, counting tasks and time entries and deriving the
 * date range, hour total and distinct user count from the time entries alone.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Models.Project;
using Prireto.Integration.Odoo.Models.TimeTransaction;


namespace Prireto.Integration.Odoo.Domain.Project;

public class MTProjectInfo
{
	public ProjectProjectOdooModel		OdooProject				{ get; set; }
	public IList<AccountAnalyticLineOdooModel>	OdooTimeEntries	{ get; } = new List<AccountAnalyticLineOdooModel>();
	public IList<ProjectTaskOdooModel>	OdooProjectTasks		{ get; } = new List<ProjectTaskOdooModel>();
	public IList<string>				Messages				{ get; } = new List<string>();
	public long?						ProjectCompanyId		{ get; set; }
	public string						ProjectCompanyName		{ get; set; }
	public long?						AnalyticCompanyId		{ get; set; }
	public string						AnalyticCompanyName		{ get; set; }
	public string						AnalyticAccountName		{ get; set; }

	/// <summary>
	/// OdooProject must be set before this is called, because its Id and Name are read with no null
	/// check.
	/// </summary>
	public MTFlatProjectInfo ToFlatRecord()
	{
		var result = new MTFlatProjectInfo
		{
			ProjectId = OdooProject.Id,
			ProjectName = OdooProject.Name.OrEmpty(),
			TaskCount = OdooProjectTasks.Count,
			TimeEntryCount = OdooTimeEntries.Count,
			ProjectCompanyId = ProjectCompanyId,
			ProjectCompanyName = ProjectCompanyName,
			AnalyticCompanyId = AnalyticCompanyId,
			AnalyticCompanyName = AnalyticCompanyName,
			AnalyticAccountName = AnalyticAccountName
		};
		// The date, hour and employee fields are only filled when at least one time entry exists,
		// so Min and Max never run on an empty list and an empty project keeps their defaults.
		if (OdooTimeEntries.Count > 0)
		{
			result.FirstTransactionDate = OdooTimeEntries.Min(item => item.Date);
			result.LastTransactionDate = OdooTimeEntries.Max(item => item.Date);
			// Entries with no UnitAmount count as zero; amounts of 1.5, null and 2.0 give 3.5
			// hours, then converted from double to decimal.
			result.TimeEntryHours = (decimal)OdooTimeEntries.Sum(item => item.UnitAmount.GetValueOrDefault());
			// Counts distinct UserId values, so two entries by one user plus one by another give
			// an EmployeeCount of 2.
			var userIds = OdooTimeEntries.Select(item => item.UserId).Distinct().ToList();
			result.EmployeeCount = userIds.Count;
		}
		return result;
	}
}
