/*
 * Reads and writes Odoo bill-of-materials records and their lines through the inherited LoadItems,
 * LoadItem, CreateItem, UpdateItem and DeleteItem helpers. Odoo leaves archived records out of a
 * search unless the filter names the active flag, so loaders that need every BOM run one query
 * with Active == false and another for the rest, then merge the two results. Archiving,
 * unarchiving and creating a BOM each end by asking the product service to refresh the BOM's
 * product. That refresh must find the BOM with the query that matches its new active state.
 * Copying lines rebuilds each source line as a new record on the target BOM.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Product;
using Prireto.Integration.Odoo.Utils;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services;

public class BillOfMaterialsServices : OdooServicesBase, IBillOfMaterialsServices
{
    private readonly ILogger<BillOfMaterialsServices> _logger;
    /// <summary>
    /// Used to read a product's template id when a BOM is created and to refresh a product after
    /// one of its BOMs changes.
    /// </summary>
    private readonly IOdooProductServices _odooProductServices;

    public BillOfMaterialsServices(IOdooConfigurationProvider configurationProvider,
        IOdooProductServices odooProductServices,
        ICacheService cacheService,
        ILoggerFactory loggerFactory) :
        base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<BillOfMaterialsServices>();
        _odooProductServices = odooProductServices;
    }

    /// <summary>
    /// Makes two queries because a search that does not name the active flag would leave archived
    /// BOMs out. The result holds archived BOMs first, then active ones.
    /// </summary>
    public IList<MrpBomOdooModel> LoadAllBoms()
    {
        var boms = new List<MrpBomOdooModel>();

        var filterActive = OdooFilter<MrpBomOdooModel>.Create()
            .EqualTo(x => x.Active, true);
        var bomsActive = LoadItems(filterActive);
        
        var filterNotActive = OdooFilter<MrpBomOdooModel>.Create()
            .EqualTo(x => x.Active, false);
        var bomsNotActive = LoadItems(filterNotActive);

        boms.Add(bomsNotActive);
        boms.Add(bomsActive);
        return boms;
    }

    /// <summary>
    /// Returns archived BOMs first, then the product's single active BOM if it has one. The second
    /// filter leaves out the active flag, so Odoo returns only active BOMs. More than one active
    /// BOM is treated as bad configuration and throws, even though the archived query has already
    /// run.
    /// </summary>
    public IList<MrpBomOdooModel> LoadAllBomsForProductId(long productId)
    {
        var boms = new List<MrpBomOdooModel>();

        var filterArchived = OdooFilter<MrpBomOdooModel>.Create()
            .And()
            .EqualTo(x => x.ProductId, productId)
            .EqualTo(x => x.Active, false);
        var bomsArchived = LoadItems(filterArchived);

        var filter = OdooFilter<MrpBomOdooModel>.Create()
            .EqualTo(x => x.ProductId, productId);
        var items = LoadItems(filter);
        if (items.Count > 1)
        {
            throw new OdooConfigurationException($"Multiple Active Boms exist for Product (id={productId}]");
        }

        boms.Add(bomsArchived);
        boms.Add(items);
        return boms;
    }
    
    /// <summary>
    /// Works like LoadAllBomsForProductId but matches on the product template. The exception
    /// message prints the template id as the product id.
    /// </summary>
    public IList<MrpBomOdooModel> LoadAllBomsForProductTmplId(long productTmplId)
    {
        var boms = new List<MrpBomOdooModel>();
        
        var filterArchived = OdooFilter<MrpBomOdooModel>.Create()
            .And()
            .EqualTo(x => x.ProductTmplId, productTmplId)
            .EqualTo(x => x.Active, false);
        var bomsArchived = LoadItems(filterArchived);
        
        var filter = OdooFilter<MrpBomOdooModel>.Create()
            .EqualTo(x => x.ProductTmplId, productTmplId);
        var items = LoadItems(filter);
        if (items.Count > 1)
        {
            throw new OdooConfigurationException($"Multiple Active Boms exist for Product (id={productTmplId}]");
        }

        boms.Add(bomsArchived);
        boms.Add(items);
        return boms;
    }

    /// <summary>
    /// Matches only archived BOMs, so an active BOM with the same product and version is not
    /// returned.
    /// </summary>
    public IList<MrpBomOdooModel> LoadArchivedBomsByProductIdAndVersion(long productId, int version)
    {
        var filter = OdooFilter<MrpBomOdooModel>.Create()
            .And()
            .EqualTo(x => x.ProductId, productId)
            .EqualTo(x => x.Version, version)
            .EqualTo(x => x.Active, false);

        return LoadItems(filter);
    }
    
    /// <summary>
    /// The product refresh runs after the write, whatever UpdateItem returned. It looks the BOM up
    /// with the archived filter, because the active-only default search would no longer find it.
    /// </summary>
    public bool? ArchiveBomByBomId(long bomId)
    {
        var fields = OdooDictionaryModel.Create<MrpBomOdooModel>(() => new MrpBomOdooModel { Active = false });
        var retVal = UpdateItem(bomId, fields);
        DoRefreshProductByBomId(bomId, false);
        return retVal;
    }
    
    /// <summary>
    /// This is the mirror of archiving. After the write the BOM is active again, so the refresh
    /// looks it up with the default active search.
    /// </summary>
    public bool? UnarchiveBomByBomId(long bomId)
    {
        var fields = OdooDictionaryModel.Create<MrpBomOdooModel>(() => new MrpBomOdooModel { Active = true });
        var retVal = UpdateItem(bomId, fields);
        DoRefreshProductByBomId(bomId, true);
        return retVal;
    }

    /// <summary>
    /// Every BOM made here starts at version 100, and the same number goes into both Code and
    /// Version. The product is loaded first so the BOM carries the product's template id as well.
    /// </summary>
    public long? CreateBomForProduct(string productNo, long productId)
    {
        var version = 100;
        var bomModel = new MrpBomOdooModel
        {
            Code = BomCodeBuilder.CreateCode(productNo, version),
            ProductQty = 1,
            ProductId = productId,
            ProductTmplId = _odooProductServices.LoadProductById(productId).ProductTmplId,
            Active = true,
            Version = version
        };
        var retVal = CreateBomByBomData(bomModel);
        return retVal;
    }
    
    /// <summary>
    /// Only these six fields are sent to Odoo. Any other values set on bomModel are ignored. The
    /// product is refreshed after the create call returns.
    /// </summary>
    public long? CreateBomByBomData(MrpBomOdooModel bomModel)
    {
        var fields = OdooDictionaryModel.Create<MrpBomOdooModel>(() => new MrpBomOdooModel
        {
            Code = bomModel.Code,
            ProductQty = bomModel.ProductQty,
            ProductId = bomModel.ProductId,
            ProductTmplId = bomModel.ProductTmplId,
            Active = bomModel.Active,
            Version = bomModel.Version
        });
        
        var retVal = CreateItem(fields);
        _odooProductServices.RefreshProductById(bomModel.ProductId);
        return retVal;
    }

    /// <summary>
    /// Unlike BOM creation, adding a line does not refresh the product.
    /// </summary>
    public long? CreateBomLineByProductAndQuantity(long productId, double quantity, long bomId)
    {
        var fields = OdooDictionaryModel.Create<MrpBomLineOdooModel>(() => new MrpBomLineOdooModel
        {
            BomId = bomId,
            ProductId = productId,
            ProductQty = quantity
        });

        return CreateItem(fields);
    }

    /// <summary>
    /// Because the filter does not name the active flag, an archived BOM is not matched by its id
    /// here.
    /// </summary>
    public MrpBomOdooModel LoadActiveBomById(long bomId)
    {
        var filter = OdooFilter<MrpBomOdooModel>.Create()
            .EqualTo(x => x.Id, bomId);
        
        return LoadItem(filter);
    }

    public MrpBomOdooModel LoadArchivedBomById(long bomId)
    {
        var filter = OdooFilter<MrpBomOdooModel>.Create()
            .And()
            .EqualTo(x => x.Id, bomId)
            .EqualTo(x => x.Active, false);
        
        return LoadItem(filter);
    }

    public MrpBomLineOdooModel LoadBomLineById(long lineId)
    {
        var filter = OdooFilter<MrpBomLineOdooModel>.Create()
            .EqualTo(x => x.Id, lineId);

        return LoadItem(filter);
    }

    /// <summary>
    /// The filter does not name the active flag, so Odoo's default search applies here.
    /// </summary>
    public IList<MrpBomLineOdooModel> LoadBomLinesByBomId(long bomId)
    {
        var filter = OdooFilter<MrpBomLineOdooModel>.Create()
            .EqualTo(x => x.BomId, bomId);

        var bomLines = LoadItems(filter);

        return bomLines;
    }

    /// <summary>
    /// Lines are copied one at a time in the given order. If one copy throws, the lines already
    /// copied stay on the target. The return value is re-read from the target, so it also includes
    /// any lines that were there before.
    /// </summary>
    public IList<MrpBomLineOdooModel> CopyBomLinesToBom(long bomId, IList<MrpBomLineOdooModel> bomLines)
    {
        foreach (var bomLine in bomLines)
        {
            DoCopyBomLineToBom(bomId, bomLine);
        }

        return LoadBomLinesByBomId(bomId);
    }

    /// <summary>
    /// Deletes each line by its id, one call per line.
    /// </summary>
    public void DeleteBomLines(IList<MrpBomLineOdooModel> bomLines)
    {
        foreach (var bomLine in bomLines)
        {
            DeleteItem<MrpBomLineOdooModel>(bomLine.Id);
        }
    }
    
    /// <summary>
    /// Deletes both archived and active BOMs. If the product has more than one active BOM, the
    /// lookup throws before anything is deleted.
    /// </summary>
    public void DeleteProductBoms(long productId)
    {
        var boms = LoadAllBomsForProductId(productId);
        foreach (var bom in boms)
        {
            DeleteItem<MrpBomOdooModel>(bom.Id);
        }
    }
    
    public void DeleteBomById(long bomId)
    {
        DeleteItem<MrpBomOdooModel>(bomId);
    }
    
    /// <summary>
    /// Writes a null company onto the BOM. The result of UpdateItem is discarded.
    /// </summary>
    public void EraseBomCompanyId(long bomId)
    {
        var fields = OdooDictionaryModel.Create<MrpBomOdooModel>(() => new MrpBomOdooModel { CompanyId = null });
        UpdateItem(bomId, fields);
    }
    
    public bool? UpdateBomStageByBomId(long bomId, long stageId)
    {
        var fields = OdooDictionaryModel.Create<MrpBomOdooModel>(() => new MrpBomOdooModel { XPlmStage = stageId });

        return UpdateItem(bomId, fields);
    }

    /// <summary>
    /// isActive must match the BOM's state after the change, or the lookup uses the wrong filter
    /// for that state.
    /// </summary>
    private void DoRefreshProductByBomId(long bomId, bool isActive)
    {
        MrpBomOdooModel updatedBom = null;
        if (isActive)
        {
            updatedBom = LoadActiveBomById(bomId);
        }
        else
        {
            updatedBom = LoadArchivedBomById(bomId);
        }

        _odooProductServices.RefreshProductById(updatedBom.ProductId);
    }
    
    /// <summary>
    /// The new line always points at bomId, keeps the source product and quantity, and is stamped
    /// with the current time. Any other field is copied only when the source line has a value for
    /// it.
    /// </summary>
    private void DoCopyBomLineToBom(long bomId, MrpBomLineOdooModel bomLine)
    {
        var fields = OdooDictionaryModel.Create<MrpBomLineOdooModel>(() => new MrpBomLineOdooModel
        {
            BomId = bomId,
            ProductId = bomLine.ProductId,
            ProductQty = bomLine.ProductQty,
            CreateDate = DateTime.Now,
            WriteDate = DateTime.Now,
            LastUpdate = DateTime.Now
        });

        if (bomLine.ChildBomId != null)
        {
            fields.Add(x => x.ChildBomId, bomLine.ChildBomId);
        }

        if (bomLine.CreateUid != null)
        {
            fields.Add(x => x.CreateUid, bomLine.CreateUid);
        }

        if (!string.IsNullOrEmpty(bomLine.DisplayName))
        {
            fields.Add(x => x.DisplayName, bomLine.DisplayName);
        }

        if (bomLine.LastUpdate != null)
        {
            fields.Add(x => x.LastUpdate, bomLine.LastUpdate);
        }

        if (bomLine.ProductTmplId != null)
        {
            fields.Add(x => x.ProductTmplId, bomLine.ProductTmplId);
        }

        if (bomLine.ProductUomCategoryId != null)
        {
            fields.Add(x => x.ProductUomCategoryId, bomLine.ProductUomCategoryId);
        }

        // ProductUomId is tested with > 0 rather than a null check, so a unit id of zero is not
        // copied.
        if (bomLine.ProductUomId > 0)
        {
            fields.Add(x => x.ProductUomId, bomLine.ProductUomId);
        }

        if (bomLine.Sequence != null)
        {
            fields.Add(x => x.Sequence, bomLine.Sequence);
        }

        if (bomLine.WriteUid != null)
        {
            fields.Add(x => x.WriteUid, bomLine.WriteUid);
        }

        if (!string.IsNullOrEmpty(bomLine.XStudioBomNotes))
        {
            fields.Add(x => x.XStudioBomNotes, bomLine.XStudioBomNotes);
        }

        if (!string.IsNullOrEmpty(bomLine.XStudioReferenceDesignators))
        {
            fields.Add(x => x.XStudioReferenceDesignators, bomLine.XStudioReferenceDesignators);
        }

        if (bomLine.XStudioVersion != null)
        {
            fields.Add(x => x.XStudioVersion, bomLine.XStudioVersion);
        }

        var retVal = CreateItem(fields);
        // A returned id of 0 is treated as a failed create. The exception stops the loop in
        // CopyBomLinesToBom.
        if (retVal == 0)
        {
            throw new Exception("Failed to create new MrpBomline");
        }
    }
    
}
