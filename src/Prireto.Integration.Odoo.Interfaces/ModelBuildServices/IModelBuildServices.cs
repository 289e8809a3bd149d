/*
 * Declares one operation that builds a string from an Odoo model name.
 */
namespace Prireto.Integration.Odoo.Interfaces;

public interface IModelBuildServices
{
    string BuildModel(string odooModelName);
}
