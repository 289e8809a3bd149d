/*
 * Exposes one parameterless load that returns company models as a list.
 */
using Prireto.Integration.Odoo.Models.Company;

namespace Prireto.Integration.Odoo.Interfaces;

public interface ICompanyServices
{
    IList<ResCompanyOdooModel> Load();
}
