/*
 * Checks stock and document services against the shared server. A location made through the
 * generic service must be listed by StockLocationServices and receive a quant through UpdateStock.
 * A document uploaded to a folder with two tags must be found again by name and attached record
 * id, and the folder and tag lists must include the ones made here.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Models.Document;
using Prireto.Integration.Odoo.Models.Folder;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Models.Tag;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class StockAndDocumentTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>
    /// This is a property, so each use builds a new service, all sharing the test's Cache.
    /// </summary>
    private GenericOdooServices Generic => new GenericOdooServices(Configuration, Cache, Logging);

    [Fact]
    public void Stock_locations_are_loaded_and_a_quant_is_created_in_one()
    {
        string name = Unique("Loc");
        long locationId = Generic.CreateItem(OdooDictionaryModel.Create(() => new StockLocationOdooModel { Name = name }));
        StockLocationServices services = new StockLocationServices(Configuration, Cache, Logging);

        // UpdateStock returns the new quant's id, which must match the quant then found by its
        // location.
        long? quantId = services.UpdateStock(OdooDictionaryModel.Create(() => new StockQuantOdooModel { LocationId = locationId, ProductId = 42, Quantity = 3 }));
        StockQuantOdooModel quant = Generic.LoadItem<StockQuantOdooModel>(OdooFilter<StockQuantOdooModel>.Create().EqualTo(x => x.LocationId, locationId));

        Assert.Equal(name, services.Load().Single(l => l.Id == locationId).Name);
        Assert.Equal<(long?, long, double?)>((quantId, 42L, 3d), (quant.Id, quant.ProductId, quant.Quantity));
    }

    [Fact]
    public void A_document_is_uploaded_to_a_folder_with_tags_and_found_by_name_and_bom()
    {
        long folderId = Generic.CreateItem(OdooDictionaryModel.Create(() => new DocumentsFolderOdooModel()));
        long tagA = Generic.CreateItem(OdooDictionaryModel.Create(() => new DocumentsTagOdooModel()));
        long tagB = Generic.CreateItem(OdooDictionaryModel.Create(() => new DocumentsTagOdooModel()));
        DocumentServices services = new DocumentServices(Configuration, Cache, Logging);
        string name = Unique("Drawing") + ".pdf";
        // The content is base64 text; the test only checks that it comes back unchanged.
        string data = Convert.ToBase64String(new byte[] { 1, 2, 3 });

        // ResModel mrp.bom with ResId 17 ties the document to that BOM, and
        // LoadDocumentByNameAndBomId searches on the name together with that id.
        long? id = services.UploadDocument(new OdooSyncDocument { FolderId = folderId, Datas = data, ResModel = "mrp.bom", Name = name, ResId = 17, TagIds = new[] { tagA, tagB } });
        DocumentsDocumentOdooModel document = services.LoadDocumentByNameAndBomId(name, 17);

        Assert.Equal<(long?, long?, string?)>((id, folderId, data), (document.Id, document.FolderId, document.Datas));
        Assert.Equal(new[] { tagA, tagB }, document.TagIds);
        // The same name with another BOM id must give null.
        Assert.Null(services.LoadDocumentByNameAndBomId(name, 18));
        Assert.Contains(services.LoadDocumentFolders(), f => f.Id == folderId);
        // Superset is used because other tests may leave more tags on the server.
        Assert.Superset(new HashSet<long> { tagA, tagB }, services.LoadDocumentTags().Select(t => t.Id).ToHashSet());
    }
}
