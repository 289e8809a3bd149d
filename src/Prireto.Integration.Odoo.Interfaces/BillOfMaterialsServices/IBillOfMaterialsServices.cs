/*
 * Declares the bill-of-materials operations: loading boms by product, product template, id or
 * archive state, archiving and unarchiving them, creating boms and bom lines, copying and deleting
 * lines, and changing a bom's stage. Ids are passed as long. Create calls return a nullable long
 * id, and archive, unarchive and stage calls return a nullable bool.
 */
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IBillOfMaterialsServices
{
    IList<MrpBomOdooModel> LoadAllBoms();
    IList<MrpBomOdooModel> LoadAllBomsForProductTmplId(long productTmplId);
    IList<MrpBomOdooModel> LoadAllBomsForProductId(long productId);
    /// <summary>
    /// Selects archived boms by a product id together with an int version number.
    /// </summary>
    IList<MrpBomOdooModel> LoadArchivedBomsByProductIdAndVersion(long productId, int version);
    bool? ArchiveBomByBomId(long id);
    bool? UnarchiveBomByBomId(long id);
    long? CreateBomForProduct(string productNo, long productId);
    long? CreateBomByBomData(MrpBomOdooModel bomModel);
    long? CreateBomLineByProductAndQuantity(long productId, double quantity, long bomId);
    MrpBomOdooModel? LoadActiveBomById(long bomId);
    MrpBomOdooModel? LoadArchivedBomById(long bomId);
    /// <summary>
    /// Unlike the two single-bom loaders above, this returns a non-nullable line model.
    /// </summary>
    MrpBomLineOdooModel LoadBomLineById(long id);
    IList<MrpBomLineOdooModel> LoadBomLinesByBomId(long bomId);
    IList<MrpBomLineOdooModel> CopyBomLinesToBom(long bomId, IList<MrpBomLineOdooModel> bomLines);
    void DeleteBomLines(IList<MrpBomLineOdooModel> bomLines);
    void DeleteProductBoms(long productId);
    void DeleteBomById(long bomId);
    void EraseBomCompanyId(long bomId);
    bool? UpdateBomStageByBomId(long bomId,long stageId);
}
