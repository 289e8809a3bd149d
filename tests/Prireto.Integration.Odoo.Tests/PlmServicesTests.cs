/*
 * Drives PlmServices against the server by creating engineering change requests with two affected
 * items. Each request is read back through LoadAllPlmRequests, and its lines through the generic
 * service filtered by request id. One test uses the call that creates the request and promotes it
 * to Generated in a single step. The other creates the request and then promotes it to Approved as
 * a separate call.
 */
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Domain.PLM;
using Prireto.Integration.Odoo.Models.ECO;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class PlmServicesTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    private PlmServices CreateServices() => new PlmServices(Configuration, Cache, Logging);

    /// <summary>
    /// Lines are filtered by PlmRequestId, so each test sees only the lines of the request it made.
    /// </summary>
    private IList<PlmRequestLineOdooModel> LoadLines(long requestId) =>
        new GenericOdooServices(Configuration, Cache, Logging)
            .LoadItems<PlmRequestLineOdooModel>(OdooFilter<PlmRequestLineOdooModel>.Create().EqualTo(x => x.PlmRequestId, requestId));

    private static IList<OdooEcoAffectedItem> Items() =>
        [new OdooEcoAffectedItem { ProductTmplId = 11, BomId = 21 }, new OdooEcoAffectedItem { ProductTmplId = 12, BomId = 22 }];

    [Fact]
    public void Creates_a_plm_request_with_affected_items_promoted_to_generated()
    {
        PlmServices services = CreateServices();
        string name = Unique("ECO");

        long id = services.CreatePlmRequestWithAffectedItemsAndPromoteToGenerated(name, "new seats", Items());

        PlmRequestOdooModel request = services.LoadAllPlmRequests().Single(x => x.Id == id);
        // The request type id is expected to be 1 even though no type is passed in.
        Assert.Equal((name, "new seats", 1L, StatusPlmRequestOdooEnum.Generated), (request.Name, request.Comments, request.MrpEcoTypeId, request.Status));
        // The lines must keep the order of the items passed in: template 11 with BOM 21, then 12
        // with 22.
        Assert.Equal([(11L, 21L), (12L, 22L)], LoadLines(id).Select(x => (x.ProductTmplId, x.BomId)));
    }

    [Fact]
    public void Creates_a_plm_request_with_affected_items_and_promotes_it()
    {
        PlmServices services = CreateServices();
        string name = Unique("ECO");

        long id = services.CreateOdooPlmRequestWithAffectedItems(name, "new doors", Items());
        Assert.Equal(2, LoadLines(id).Count);

        // PromotePlmRequest reports its outcome as a bool, and the status is then read again from
        // the server to confirm it.
        Assert.True(services.PromotePlmRequest(id, StatusPlmRequestOdooEnum.Approved));
        Assert.Equal(StatusPlmRequestOdooEnum.Approved, services.LoadAllPlmRequests().Single(x => x.Id == id).Status);
    }
}
