/*
 * Declares two parameterless loads, one for partner models and one for partner category models.
 */
using Prireto.Integration.Odoo.Models.Contact;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IContactServices
{
    IList<ResPartnerOdooModel> Load();
    IList<ResPartnerCategoryOdooModel> LoadCategories();
}
