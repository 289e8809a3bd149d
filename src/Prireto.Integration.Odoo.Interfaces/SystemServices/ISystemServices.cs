/*
 * Declares a version query and a login that returns an int, available synchronously or as a Task.
 */
using Prireto.Integration.Odoo.Domain;

namespace Prireto.Integration.Odoo.Interfaces;

public interface ISystemServices
{
    MTOdooVersion GetVersion();
    int Login();
    Task<int> LoginAsync();
}
