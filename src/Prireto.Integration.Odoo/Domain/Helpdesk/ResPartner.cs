/*
 * Represents a contact as an IdNameBase entry. It can be built through the base constructor or
 * from either of two Odoo partner models, ResPartnerOdooModel or NorvazaResPartnerOdooModel. Both
 * models map identically: the id and dates are copied, and Name is passed through OrEmpty.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Contact;

public class ResPartner : IdNameBase
{
    public ResPartner() { }

    public ResPartner(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }


    public ResPartner(ResPartnerOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }

    public ResPartner(NorvazaResPartnerOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
