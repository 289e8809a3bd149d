/*
 * Exposes one parameterless load that returns employee models as a list.
 */
using Prireto.Integration.Odoo.Models.Employee;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IEmployeeServices
{
    IList<HrEmployeeOdooModel> Load();
}
