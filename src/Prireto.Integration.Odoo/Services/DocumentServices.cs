/*
 * Creates document records in Odoo and reads documents, folders and tags through the shared
 * service base. Uploads map an incoming sync document onto the Odoo document model before handing
 * it to the inherited CreateItem. Lookups build typed filters or call the inherited LoadItems with
 * no filter.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Document;
using Prireto.Integration.Odoo.Models.Folder;
using Prireto.Integration.Odoo.Models.Tag;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using PortaCapena.OdooJsonRpcClient.Constants;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Services;

public class DocumentServices : OdooServicesBase, IDocumentServices
{
    private readonly ILogger<DocumentServices> _logger;

    public DocumentServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
        _logger = loggerFactory.CreateLogger<DocumentServices>();
    }
    /// <summary>
    /// Returns the id produced by the inherited CreateItem; the long it returns is widened to a
    /// nullable long.
    /// </summary>
    public long? UploadDocument( OdooSyncDocument odooSyncDocument)
    {
        // The initializer copies exactly six fields from the sync document (folder, data, owning
        // model, name, owning record id and tags), so the dictionary model carries only those
        // values.
        var odooModel = OdooDictionaryModel.Create<DocumentsDocumentOdooModel>(() => new DocumentsDocumentOdooModel
        {
            FolderId = odooSyncDocument.FolderId,
            Datas = odooSyncDocument.Datas,
            ResModel = odooSyncDocument.ResModel,
            Name = odooSyncDocument.Name,
            ResId = odooSyncDocument.ResId,
            TagIds = odooSyncDocument.TagIds    
        });

        var documentId = CreateItem( odooModel );
        return documentId;
    }
    /// <summary>
    /// Finds a document attached to a bill of materials; all three conditions must hold, so a
    /// matching name on another model or another record id is not returned.
    /// </summary>
    public DocumentsDocumentOdooModel LoadDocumentByNameAndBomId(string name, int bomId)
    {
        // And() joins the three EqualTo conditions that follow. The owning model is fixed to
        // "mrp.bom", and bomId is compared with the document's ResId.
        var filter = OdooFilter<DocumentsDocumentOdooModel>.Create()
                                                            .And()
                                                            .EqualTo(x => x.Name, name)
                                                            .EqualTo(x => x.ResModel, "mrp.bom")
                                                            .EqualTo(x => x.ResId, bomId);

        var item = LoadItem<DocumentsDocumentOdooModel>(filter);
        return item;
    }
    public IList<DocumentsFolderOdooModel> LoadDocumentFolders()
    {
        return LoadItems<DocumentsFolderOdooModel>();
    }
    public IList<DocumentsTagOdooModel> LoadDocumentTags()
    {
        return LoadItems<DocumentsTagOdooModel>();
    }
}
