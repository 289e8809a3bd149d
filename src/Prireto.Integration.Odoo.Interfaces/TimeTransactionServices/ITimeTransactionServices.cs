/*
 * Declares loads of analytic line models: unfiltered, per project id, or per analytic account id.
 */
using Prireto.Integration.Odoo.Models.TimeTransaction;

namespace Prireto.Integration.Odoo.Interfaces;

public interface ITimeTransactionServices
{
    IList<AccountAnalyticLineOdooModel> Load();
    IList<AccountAnalyticLineOdooModel> LoadForProject(long odooProjectId);
    IList<AccountAnalyticLineOdooModel> LoadForAnalyticAccount(long accountId);
}
