/*
 * Exposes one parameterless load that returns analytic account models as a list.
 */
using Prireto.Integration.Odoo.Models.AnalyticAccount;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IAnalyticAccountServices
{
    IList<AccountAnalyticAccountOdooModel> Load();
}
