namespace Prireto.Integration.Odoo.Models.Document;

/// <summary>
/// A document to upload to Odoo Documents (documents.document).
/// </summary>
public class OdooSyncDocument
{
    public long? FolderId { get; set; }
    public string? Datas { get; set; }
    public string? ResModel { get; set; }
    public string? Name { get; set; }
    public long? ResId { get; set; }
    public long[]? TagIds { get; set; }
}
