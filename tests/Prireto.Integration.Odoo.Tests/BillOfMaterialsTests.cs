/*
 * Integration tests of BillOfMaterialsServices and BomCodeBuilder, run against the Odoo server
 * reached through the shared fixture. Each test writes its own products, and sometimes bills of
 * materials, straight through GenericOdooServices, then drives the BOM service and reads the
 * records back. The BOM service is built on top of a product service, which is built on top of a
 * property service, and all three take the same Configuration, Cache and Logging from the base
 * class. The tests set the rules for new BOMs: version 100, a code of the form "<no> - V<version>"
 * and quantity 1. They also cover line copying, archiving, the exact version filter, and the
 * exception when two BOMs are active.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Services;
using Prireto.Integration.Odoo.Utils;

namespace Prireto.Integration.Odoo.Tests;

public class BillOfMaterialsTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>
    /// Each call builds a new product service with its own PropertyServices, so the BOM service
    /// never holds the same product service instance that a test creates.
    /// </summary>
    private OdooProductServices CreateProducts() =>
        new OdooProductServices(Configuration, new PropertyServices(Configuration, Cache, Logging), Cache, Logging);

    private BillOfMaterialsServices CreateServices() => new BillOfMaterialsServices(Configuration, CreateProducts(), Cache, Logging);

    /// <summary>
    /// This is a property, so every use builds a new GenericOdooServices. The tests use it only to
    /// write raw records around the service under test.
    /// </summary>
    private GenericOdooServices Generic => new GenericOdooServices(Configuration, Cache, Logging);

    /// <summary>
    /// The product's name and DefaultCode are both set to the given string, and no template id is
    /// set. The new record's id is returned.
    /// </summary>
    private long CreateProduct(string name) =>
        Generic.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = name, DefaultCode = name }));

    /// <summary>
    /// Writes a BOM directly, so a test can choose Active and Version freely, such as an archived
    /// version 100 next to an active 101. Tests pass 0 as tmplId when the template plays no part.
    /// </summary>
    private long CreateBom(long productId, long tmplId, bool active, int version) =>
        Generic.CreateItem(OdooDictionaryModel.Create(() => new MrpBomOdooModel { ProductId = productId, ProductTmplId = tmplId, Active = active, Version = version }));

    [Fact]
    public void Creates_a_bom_for_a_product_and_refreshes_the_cached_product()
    {
        BillOfMaterialsServices services = CreateServices();
        OdooProductServices products = CreateProducts();
        string no = Unique("P");
        // The template id is drawn from [1,000,000, long.MaxValue) and written onto the product,
        // so the test can tell whether the BOM takes the product's template id rather than the
        // product id.
        long tmplId = Random.Shared.NextInt64(1_000_000, long.MaxValue);
        long productId = Generic.CreateItem(OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = no, DefaultCode = no, ProductTmplId = tmplId }));
        // Reads the product before renaming it. The last assertion then expects that, after
        // CreateBomForProduct, the same product service returns the new name.
        products.LoadProductById(productId);
        // Renames the product behind the product service's back, through the generic service.
        Generic.UpdateItem(productId, OdooDictionaryModel.Create(() => new ProductProductOdooModel { Name = no + " renamed" }));

        long? bomId = services.CreateBomForProduct(no, productId);

        MrpBomOdooModel bom = services.LoadActiveBomById(bomId!.Value);
        // The product no doubles as the code prefix, so a no "P-x" gives "P-x - V100". This is the
        // same form that BomCodeBuilder.CreateCode(no, 100) gives in the last test.
        Assert.Equal($"{no} - V100", bom.Code);
        Assert.Equal(100, bom.Version);
        Assert.Equal((productId, tmplId), (bom.ProductId, bom.ProductTmplId));
        Assert.Equal(1, bom.ProductQty);
        Assert.Equal(no + " renamed", products.LoadProductById(productId)!.Name);
    }

    [Fact]
    public void Creates_loads_copies_and_deletes_bom_lines()
    {
        BillOfMaterialsServices services = CreateServices();
        long productId = CreateProduct(Unique("P"));
        long componentId = CreateProduct(Unique("C"));
        // "P" is only the code prefix here. The product is identified by its id, so the prefix
        // does not have to match the product's name.
        long bomId = services.CreateBomForProduct("P", productId)!.Value;
        // The copy target is archived (Active false), version 101, with ProductTmplId set to the
        // product id. That is why it is read back with LoadArchivedBomById.
        long copyId = services.CreateBomByBomData(new MrpBomOdooModel { Code = "copy", ProductQty = 1, ProductId = productId, ProductTmplId = productId, Active = false, Version = 101 })!.Value;
        Assert.Equal(productId, services.LoadArchivedBomById(copyId).ProductTmplId);

        // A quantity of 2.5 shows that fractional line quantities survive the round trip.
        long lineId = services.CreateBomLineByProductAndQuantity(componentId, 2.5, bomId)!.Value;
        MrpBomLineOdooModel line = services.LoadBomLineById(lineId);
        Assert.Equal((bomId, componentId, 2.5), (line.BomId, line.ProductId, line.ProductQty));

        // Takes the target BOM id and the source lines and returns the new lines. BomId changes to
        // copyId, while ProductId and ProductQty carry over.
        IList<MrpBomLineOdooModel> copied = services.CopyBomLinesToBom(copyId, services.LoadBomLinesByBomId(bomId));
        Assert.Equal((copyId, componentId, 2.5), (copied.Single().BomId, copied.Single().ProductId, copied.Single().ProductQty));
        Assert.Equal("copy", services.LoadArchivedBomById(copyId).Code);

        // Only the copied lines are passed in, so the copy ends up empty while the source BOM
        // keeps its one line.
        services.DeleteBomLines(copied);
        Assert.Empty(services.LoadBomLinesByBomId(copyId));
        Assert.Single(services.LoadBomLinesByBomId(bomId));
    }

    [Fact]
    public void Archives_unarchives_stages_and_erases_the_company_of_a_bom()
    {
        BillOfMaterialsServices services = CreateServices();
        long productId = CreateProduct(Unique("P"));
        long bomId = services.CreateBomForProduct("P", productId)!.Value;
        // Sets a company directly so that EraseBomCompanyId has something to clear.
        Generic.UpdateItem(bomId, OdooDictionaryModel.Create(() => new MrpBomOdooModel { CompanyId = 1 }));

        // After archiving, the BOM is no longer found as active. It is found among archived BOMs
        // for version 100, but not for 101, so the version filter is exact.
        Assert.True(services.ArchiveBomByBomId(bomId));
        Assert.Null(services.LoadActiveBomById(bomId));
        Assert.Equal(bomId, services.LoadArchivedBomsByProductIdAndVersion(productId, 100).Single().Id);
        Assert.Empty(services.LoadArchivedBomsByProductIdAndVersion(productId, 101));

        Assert.True(services.UnarchiveBomByBomId(bomId));
        Assert.Null(services.LoadArchivedBomById(bomId));
        // Stage 7 is an arbitrary value. It is read back through XPlmStage.
        Assert.True(services.UpdateBomStageByBomId(bomId, 7));
        services.EraseBomCompanyId(bomId);

        MrpBomOdooModel bom = services.LoadActiveBomById(bomId);
        Assert.Equal(7, bom.XPlmStage);
        Assert.Null(bom.CompanyId);
    }

    [Fact]
    public void Deletes_the_boms_of_a_product_and_a_bom_by_id()
    {
        BillOfMaterialsServices services = CreateServices();
        long productId = CreateProduct(Unique("P"));
        long otherId = CreateProduct(Unique("P"));
        // An archived BOM with template 0 sits next to an active one made by the service. The
        // assertions below expect DeleteProductBoms to remove both, found by product id, while
        // leaving the other product's BOM alone.
        long archivedId = CreateBom(productId, 0, false, 100);
        services.CreateBomForProduct("P", productId);
        long otherBomId = services.CreateBomForProduct("P", otherId)!.Value;

        services.DeleteProductBoms(productId);
        Assert.Empty(services.LoadAllBomsForProductId(productId));
        Assert.Null(services.LoadArchivedBomById(archivedId));
        Assert.Single(services.LoadAllBomsForProductId(otherId));

        services.DeleteBomById(otherBomId);
        Assert.Empty(services.LoadAllBomsForProductId(otherId));
    }

    [Fact]
    public void Loads_archived_and_active_boms_and_throws_on_two_active_ones()
    {
        BillOfMaterialsServices services = CreateServices();
        long productId = CreateProduct(Unique("P"));
        long tmplId = Random.Shared.NextInt64(1_000_000, long.MaxValue);
        long archivedId = CreateBom(productId, tmplId, false, 100);
        long activeId = CreateBom(productId, tmplId, true, 101);

        // Assert.Equal compares the sequences in order, so the archived BOM must come before the
        // active one.
        Assert.Equal([archivedId, activeId], services.LoadAllBomsForProductId(productId).Select(x => x.Id));
        Assert.Equal([archivedId, activeId], services.LoadAllBomsForProductTmplId(tmplId).Select(x => x.Id));
        // Contains is used because LoadAllBoms takes no filter and returns more than this test's
        // BOMs.
        IList<long> all = services.LoadAllBoms().Select(x => x.Id).ToList();
        Assert.Contains(archivedId, all);
        Assert.Contains(activeId, all);

        // A second active BOM, version 102. With two active BOMs, both product-id and template-id
        // loading expect OdooConfigurationException.
        CreateBom(productId, tmplId, true, 102);
        Assert.Throws<OdooConfigurationException>(() => services.LoadAllBomsForProductId(productId));
        Assert.Throws<OdooConfigurationException>(() => services.LoadAllBomsForProductTmplId(tmplId));
    }

    [Fact]
    public void Bom_code_takes_versions_from_100_to_1000_and_a_product_no()
    {
        // Versions are accepted from 100 to 1000 inclusive. The values 99 and 1001 and an empty
        // product no are expected to throw OdooConfigurationException.
        Assert.Equal("A - V100", BomCodeBuilder.CreateCode("A", 100));
        Assert.Equal("A - V1000", BomCodeBuilder.CreateCode("A", 1000));
        Assert.Throws<OdooConfigurationException>(() => BomCodeBuilder.CreateCode("A", 99));
        Assert.Throws<OdooConfigurationException>(() => BomCodeBuilder.CreateCode("A", 1001));
        Assert.Throws<OdooConfigurationException>(() => BomCodeBuilder.CreateCode("", 100));
    }
}
