/*
 * Represents a user as an IdNameBase entry, built through the base constructor or from either of
 * two Odoo user models. Both models copy the id and dates the same way and pass Name through
 * OrEmpty.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;

public class User : IdNameBase
{
    public User() { }

    public User(long id, string name, DateTime? createDate, DateTime? lastUpdate) : base(id, name, createDate, lastUpdate)
    {
    }

    public User(ResUsersOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }

    /// <summary>
    /// This constructor takes the contact-side user model, which is named with its full namespace
    /// to keep it apart from the helpdesk one.
    /// </summary>
    public User(Models.Contact.NorvazaResUsersOdooModel odooModel)
    {
        Id         = odooModel.Id;
        Name       = odooModel.Name.OrEmpty();
        CreateDate = odooModel.CreateDate;
        LastUpdate = odooModel.LastUpdate;
    }
}
