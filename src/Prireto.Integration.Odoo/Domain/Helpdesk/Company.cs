/*
 * Builds a company entry from an Odoo company model by copying the id and dates and passing Name
 * through OrEmpty; the other constructors forward to IdNameBase or keep its defaults.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Company;

public class Company : IdNameBase
{
    public Company() { }

    public Company(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public Company(ResCompanyOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
