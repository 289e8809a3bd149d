/*
 * Declares PLM request operations: creating a request, linking affected items to it, promoting it
 * to a status, and loading requests. It also declares combined calls that create a request with
 * its items, one of which also promotes it to the generated status.
 */
using Prireto.Integration.Odoo.Domain.PLM;
using Prireto.Integration.Odoo.Models.ECO;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IPlmServices
{
    /// <summary>
    /// Returns the new request's id as a non-nullable long, the same id that LinkAffectedItems and
    /// PromotePlmRequest take.
    /// </summary>
    long CreateOdooPlmRequest(string name, string description);
    void LinkAffectedItems(long plmRequestId, IList<OdooEcoAffectedItem> affectedItems);
    long CreateOdooPlmRequestWithAffectedItems(string name, string description, IList<OdooEcoAffectedItem> affectedItems);
    bool PromotePlmRequest(long plmRequestId, StatusPlmRequestOdooEnum status);
    long CreatePlmRequestWithAffectedItemsAndPromoteToGenerated(string name, string description, IList<OdooEcoAffectedItem> affectedItems);
    IList<PlmRequestOdooModel> LoadAllPlmRequests();
}
