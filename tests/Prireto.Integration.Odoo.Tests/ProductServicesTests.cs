/*
 * Exercises the product side of the library against the shared server. The tests cover creating
 * products and reading them by id, name and product number, updates and cache refresh, and
 * thumbnails. They also cover property bags tied to a bill of materials, property keys,
 * manufactured lots with their serials, categories and stages. Tests build their own records under
 * Unique names, so data left by other tests does not disturb them. Where an async or uncached path
 * is checked, a second service gets a fresh InMemoryCacheService so its reads cannot rely on
 * entries the first service cached.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Models.Stock;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class ProductServicesTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>
    /// OdooProductServices needs a PropertyServices; both share this test's cache.
    /// </summary>
    private OdooProductServices CreateServices() => new OdooProductServices(Configuration, new PropertyServices(Configuration, Cache, Logging), Cache, Logging);
    private GenericOdooServices CreateGeneric()  => new GenericOdooServices(Configuration, Cache, Logging);

    /// <summary>
    /// CompanyId 1 and ProductTmplId 7 are fixed, and only the product number and the name derived
    /// from it vary between tests.
    /// </summary>
    private MTProduct CreateProduct(OdooProductServices services, string productNo) =>
        services.CreateProduct(new MTProduct { Name = productNo + " name", DefaultCode = productNo, CompanyId = 1, ProductTmplId = 7 });

    /// <summary>
    /// And() joins the product and active conditions, so archived and active BOMs of one product
    /// can be counted apart.
    /// </summary>
    private IList<MrpBomOdooModel> LoadBoms(long productId, bool active) =>
        CreateGeneric().LoadItems<MrpBomOdooModel>(OdooFilter<MrpBomOdooModel>.Create().And().EqualTo(x => x.ProductId, productId).EqualTo(x => x.Active, active));

    [Fact]
    public async Task Creates_a_product_and_reads_it_every_way()
    {
        OdooProductServices services = CreateServices();
        string productNo = Unique("P");

        MTProduct created = CreateProduct(services, productNo);

        Assert.True(created.Id > 0);
        Assert.Equal(productNo, created.DefaultCode);
        Assert.Equal(created.Id, services.LoadProductByName(productNo + " name")!.Id);
        Assert.Equal(created.Id, services.LoadProductByProductNo(productNo)!.Id);
        // A service with an empty cache makes the async lookups reach the server instead of using
        // anything the first service left in the shared Cache.
        OdooProductServices uncached = new OdooProductServices(Configuration, new PropertyServices(Configuration, Cache, Logging), new InMemoryCacheService(), Logging);
        Assert.Equal(created.Id, (await uncached.LoadProductByIdAsync(created.Id))!.Id);
        Assert.Equal(created.Id, (await uncached.LoadProductByNameAsync(productNo + " name"))!.Id);
        Assert.Equal(created.Id, (await uncached.LoadProductByProductNoAsync(productNo))!.Id);
        Assert.Contains(services.LoadProducts(), p => p.Id == created.Id);
        // An unknown product number gives null rather than an exception.
        Assert.Null(services.LoadProductByProductNo(Unique("None")));
    }

    [Fact]
    public void Update_and_refresh_show_the_change_in_later_reads()
    {
        OdooProductServices services = CreateServices();
        string productNo = Unique("P");
        MTProduct product = CreateProduct(services, productNo);
        // This read fills the cache for productNo before the update, so the asserts that follow
        // show that UpdateProduct keeps cached reads in step.
        services.LoadProductByProductNo(productNo);

        product.Description = "updated";
        Assert.Equal("updated", services.UpdateProduct(product).Description);
        Assert.Equal("updated", services.LoadProductById(product.Id)!.Description);
        Assert.Equal("updated", services.LoadProductByProductNo(productNo)!.Description);

        // This write goes through the generic service, not OdooProductServices, so
        // RefreshProductById is called before the read is expected to show the outside value.
        CreateGeneric().UpdateItem(product.Id, OdooDictionaryModel.Create(() => new ProductProductOdooModel { Description = "outside" }));
        services.RefreshProductById(product.Id);
        Assert.Equal("outside", services.LoadProductById(product.Id)!.Description);

        // An id no record has, paired with an existing product number, must make UpdateProduct
        // throw ArgumentException.
        Assert.Throws<ArgumentException>(() => services.UpdateProduct(new MTProduct { Id = long.MaxValue / 2, DefaultCode = productNo }));
    }

    [Fact]
    public void CreateProduct_requires_a_product_number()
    {
        // A product without a DefaultCode is refused with OdooConfigurationException.
        Assert.Throws<OdooConfigurationException>(() => CreateServices().CreateProduct(new MTProduct { Name = Unique("NoCode") }));
    }

    [Fact]
    public async Task Products_without_a_thumbnail_leave_out_the_ones_uploaded_to()
    {
        OdooProductServices services = CreateServices();
        MTProduct withImage    = CreateProduct(services, Unique("P"));
        MTProduct withoutImage = CreateProduct(services, Unique("P"));

        // Only the first product gets an image, given as a base64 string and addressed by product
        // number.
        await services.UploadThumbnailToProductNo(withImage.DefaultCode, "aW1hZ2U=");

        // Both the full query and the bare-bones query must keep the product with no image and
        // drop the one just uploaded to.
        IList<MTProduct> without = services.LoadProductsWithoutThumbnail();
        Assert.Contains(without, p => p.Id == withoutImage.Id);
        Assert.DoesNotContain(without, p => p.Id == withImage.Id);
        IList<ProductProductOdooModel> bareBones = await services.LoadProductsWithoutThumbnailBareBones();
        Assert.Contains(bareBones, p => p.Id == withoutImage.Id);
        Assert.DoesNotContain(bareBones, p => p.Id == withImage.Id);
    }

    [Fact]
    public async Task Adds_loads_and_deletes_product_properties()
    {
        OdooProductServices services = CreateServices();
        MTProduct product = CreateProduct(services, Unique("P"));
        string key = Unique("Colour");

        // The product has no BOM yet, so adding properties is expected to create an active BOM at
        // version 100 with the code DefaultCode - V100.
        services.AddProductProperties(product.DefaultCode, [new MTProperty { PropertyName = key, Value = "red" }]);

        MrpBomOdooModel bom = Assert.Single(LoadBoms(product.Id, true));
        Assert.Equal(100, bom.Version);
        Assert.Equal(product.DefaultCode + " - V100", bom.Code);
        MTProperty loaded = Assert.Single(services.LoadProductPropertyInfo(product.Id));
        // Tag comes back as an underscore although none was given.
        Assert.Equal((key, "red", "_"), (loaded.PropertyName, loaded.Value, loaded.Tag));
        // The sync and async reads must resolve the property to the same key id.
        Assert.Equal(loaded.PropertyNameId, Assert.Single(await services.LoadProductPropertyInfoAsync(product.Id)).PropertyNameId);

        // Deleting by product id must leave no properties for the next read.
        services.DeleteProductProperties(product.Id);
        Assert.Empty(services.LoadProductPropertyInfo(product.Id));
    }

    [Fact]
    public void Properties_use_the_active_bom_or_create_the_next_version_after_the_archived_ones()
    {
        OdooProductServices services = CreateServices();
        GenericOdooServices generic = CreateGeneric();
        MTProduct archived = CreateProduct(services, Unique("P"));
        // Archived BOMs at versions 100 and 103 must lead to a new active BOM at 104, the highest
        // version plus one, not the number of BOMs plus one.
        foreach (int version in new[] { 100, 103 })
        {
            generic.CreateItem(OdooDictionaryModel.Create(() => new MrpBomOdooModel { ProductId = archived.Id, Version = version, Active = false }));
        }
        MTProduct unversioned = CreateProduct(services, Unique("P"));
        // An archived BOM without a Version still leads to a new active BOM at 100.
        generic.CreateItem(OdooDictionaryModel.Create(() => new MrpBomOdooModel { ProductId = unversioned.Id, Active = false }));
        MTProduct active = CreateProduct(services, Unique("P"));
        // An active BOM at 105 is reused rather than replaced, and the property bag records its id
        // and version.
        long activeBomId = generic.CreateItem(OdooDictionaryModel.Create(() => new MrpBomOdooModel { ProductId = active.Id, Version = 105 }));

        services.AddProductProperties(archived.DefaultCode, [new MTProperty { PropertyName = Unique("Key"), Value = "1" }]);
        services.AddProductProperties(active.DefaultCode, [new MTProperty { PropertyName = Unique("Key"), Value = "2" }]);
        services.AddProductProperties(unversioned.DefaultCode, [new MTProperty { PropertyName = Unique("Key"), Value = "3" }]);

        Assert.Equal(104, Assert.Single(LoadBoms(archived.Id, true)).Version);
        Assert.Equal(100, Assert.Single(LoadBoms(unversioned.Id, true)).Version);
        Assert.Equal(activeBomId, Assert.Single(LoadBoms(active.Id, true)).Id);
        ProductPropertyBagOdooModel bag = Assert.Single(generic.LoadItems<ProductPropertyBagOdooModel>(OdooFilter<ProductPropertyBagOdooModel>.Create().EqualTo(x => x.ProductId, active.Id)));
        Assert.Equal((activeBomId, 105), (bag.BomId, bag.BomVersion));
    }

    [Fact]
    public async Task Property_keys_are_found_by_name_and_created_when_missing()
    {
        PropertyServices properties = new PropertyServices(Configuration, Cache, Logging);
        string existing = Unique("Key");
        long existingId = CreateGeneric().CreateItem(OdooDictionaryModel.Create(() => new PropertyKeyOdooModel { Name = existing }));
        // The existing key must be matched regardless of case, so its upper-case spelling still
        // yields existingId. The Unique second names have no key yet, so a key is created and its
        // id written back into PropertyNameId.
        MTProperty[] sync  = [new MTProperty { PropertyName = existing.ToUpperInvariant() }, new MTProperty { PropertyName = Unique("New") }];
        MTProperty[] async = [new MTProperty { PropertyName = existing }, new MTProperty { PropertyName = Unique("New") }];

        properties.UpdatePropertiesWithPropertyKeys(sync);
        // The async path runs on an empty cache, so it must look the key up on the server.
        await new PropertyServices(Configuration, new InMemoryCacheService(), Logging).UpdatePropertiesWithPropertyKeysAsync(async);

        Assert.Equal(existingId, sync[0].PropertyNameId);
        Assert.Equal(existingId, async[0].PropertyNameId);
        IList<MTPropertyKey> keys = await new PropertyServices(Configuration, new InMemoryCacheService(), Logging).LoadPropertyKeysAsync();
        Assert.Equal(sync[1].PropertyName, keys.Single(k => k.Id == sync[1].PropertyNameId).Name);
        Assert.Equal(async[1].PropertyName, keys.Single(k => k.Id == async[1].PropertyNameId).Name);
        // LoadPropertyKeys on the same service must already list the key that service just
        // created.
        Assert.Contains(properties.LoadPropertyKeys(), k => k.Id == sync[1].PropertyNameId);
    }

    [Fact]
    public async Task Adds_and_loads_properties_of_a_manufactured_product()
    {
        OdooProductServices services = CreateServices();
        MTProduct product = CreateProduct(services, Unique("P"));
        // The lot's Name, not the product number, is what properties are then attached by.
        MTManufacturedProduct lot = services.CreateManufactureProduct(product.DefaultCode, 1);
        string key = Unique("Serial");

        services.AddPropertiesToManufacturedProduct(lot.Name, [new MTProperty { PropertyName = key, Value = "ok" }]);

        MTProperty loaded = Assert.Single(services.LoadLotPropertyInfo(lot.Id));
        Assert.Equal((key, "ok", "_"), (loaded.PropertyName, loaded.Value, loaded.Tag));
        Assert.Equal("ok", Assert.Single(await services.LoadLotPropertyInfoAsync(lot.Id)).Value);
        // An unknown lot name must not throw, and lot id 0 gives an empty list.
        services.AddPropertiesToManufacturedProduct(Unique("NONE"), [new MTProperty { PropertyName = key, Value = "lost" }]);
        Assert.Empty(services.LoadLotPropertyInfo(0));
    }

    [Fact]
    public void Manufactured_serials_follow_the_highest_suffix_of_the_product()
    {
        OdooProductServices services = CreateServices();
        GenericOdooServices generic = CreateGeneric();
        MTProduct product = CreateProduct(services, Unique("P"));
        MTProduct other   = CreateProduct(services, Unique("P"));
        // With lots -3, -12 and -x, the non-numeric -x must be passed over and 12 taken as the
        // highest suffix, although -3 sorts after -12 as text, so the next serial is -13.
        foreach (string name in new[] { "-3", "-12", "-x" })
        {
            generic.CreateItem(OdooDictionaryModel.Create(() => new StockProductionLotOdooModel { Name = product.DefaultCode + name, ProductId = product.Id }));
        }

        MTManufacturedProduct next  = services.CreateManufactureProduct(product.DefaultCode, 2);
        // A product with no lots starts at -1.
        MTManufacturedProduct first = services.CreateManufactureProduct(other.DefaultCode, 2);

        Assert.True(next.Id > 0);
        // Ref repeats Name, and CompanyId takes the second argument, 2.
        Assert.Equal((product.DefaultCode + "-13", product.DefaultCode + "-13", product.Id, 2L), (next.Name, next.Ref, next.ProductId, next.CompanyId));
        Assert.Equal(other.DefaultCode + "-1", first.Name);
        // The previous call added -13, so this one must continue at -14.
        Assert.Equal(product.DefaultCode + "-14", services.CreateManufactureProduct(product.DefaultCode, 2).Name);
        // An unknown product number gives null instead of a lot.
        Assert.Null(services.CreateManufactureProduct(Unique("None"), 2));
    }

    [Fact]
    public async Task Loads_categories_with_their_path()
    {
        GenericOdooServices generic = CreateGeneric();
        string name = Unique("Cat");
        long parentId = generic.CreateItem(OdooDictionaryModel.Create(() => new ProductCategoryOdooModel { DisplayName = name, CompleteName = name }));
        // The path fields are written as given and expected back unchanged: the child's ParentPath
        // is the parent id followed by a slash.
        long childId  = generic.CreateItem(OdooDictionaryModel.Create(() => new ProductCategoryOdooModel { DisplayName = "Bus", CompleteName = name + " / Bus", ParentId = parentId, ParentPath = $"{parentId}/" }));
        OdooProductCategoryServices services = new OdooProductCategoryServices(Configuration, Cache, Logging);

        MTProductCategory child = services.LoadCategories().Single(c => c.Id == childId);

        Assert.Equal((name + " / Bus", parentId, $"{parentId}/"), (child.CompleteName, child.ParentId, child.ParentPath));
        // A fresh cache makes the async load read the categories from the server.
        Assert.Equal(name, (await new OdooProductCategoryServices(Configuration, new InMemoryCacheService(), Logging).LoadCategoriesAsync()).Single(c => c.Id == parentId).CompleteName);
    }

    [Fact]
    public async Task Loads_product_stages()
    {
        string name = Unique("Stage");
        // Only Name and Sequence are set; the read is expected to give DisplayName equal to Name.
        long id = CreateGeneric().CreateItem(OdooDictionaryModel.Create(() => new MrpEcoStageOdooModel { Name = name, Sequence = 4 }));
        ProductStageServices services = new ProductStageServices(Configuration, Cache, Logging);

        MTProductStage stage = services.LoadProductStages().Single(s => s.Id == id);

        Assert.Equal((name, name, 4), (stage.Name, stage.DisplayName, stage.Sequence));
        Assert.Equal(name, (await new ProductStageServices(Configuration, new InMemoryCacheService(), Logging).LoadProductStagesAsync()).Single(s => s.Id == id).Name);
    }
}
