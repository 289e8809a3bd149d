/*
 * Declares a document upload plus lookups of document folders, document tags, and a single
 * document by name and bom id.
 */
using Prireto.Integration.Odoo.Models.Document;
using Prireto.Integration.Odoo.Models.Folder;
using Prireto.Integration.Odoo.Models.Tag;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IDocumentServices
{
    /// <summary>
    /// The nullable long result allows for an upload that yields no id.
    /// </summary>
    long? UploadDocument(OdooSyncDocument odooSyncDocument);
    IList<DocumentsFolderOdooModel> LoadDocumentFolders();
    IList<DocumentsTagOdooModel> LoadDocumentTags();
    /// <summary>
    /// The nullable result allows for no document matching both name and bom id.
    /// </summary>
    DocumentsDocumentOdooModel? LoadDocumentByNameAndBomId(string name, int bomId);
}
