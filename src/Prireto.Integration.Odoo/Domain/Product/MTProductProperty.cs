/*
 * Holds one product property bag record, a Tag and Value linked by KeyId and ProductId with
 * optional BOM and template links, and converts it to and from the Odoo model. The constructor
 * copies the Odoo model, and ToOdooModel copies every property back without filtering.
 * ToOdooDictionaryModel sends only the fields that are set, for partial writes. ToString lists the
 * main fields for logging.
 */
namespace Prireto.Integration.Odoo.Domain.Product;

using Common.Core.Extensions;
using Models.Product;
using PortaCapena.OdooJsonRpcClient.Models;

public class MTProductProperty
{
    public long          Id            { get; set; }
    public string        DisplayName   { get; set; }
    public long          CompanyId     { get; set; }
    public long          ProductId     { get; set; }
    public long?         BomId         { get; set; }
    public int?          BomVersion    { get; set; }
    public long?         CreateUid     { get; set; }
    public long          KeyId         { get; set; }
    public long?         ProductTmplId { get; set; }
    public string        Tag           { get; set; }
    public string        Value         { get; set; }
    public long?         WriteUid      { get; set; }
    public DateTime?     CreateDate    { get; set; }
    public DateTime?     WriteDate     { get; set; }
    public DateTime?     LastUpdate    { get; set; }

    public MTProductProperty(ProductPropertyBagOdooModel odooModel)
    {
        Id            = odooModel.Id;
        // DisplayName and Value pass through OrEmpty, but Tag on the next lines is copied as is
        // and can stay null.
        DisplayName   = odooModel.DisplayName.OrEmpty();
        CompanyId     = odooModel.CompanyId;
        ProductId     = odooModel.ProductId;
        BomId         = odooModel.BomId;
        BomVersion    = odooModel.BomVersion;
        CreateUid     = odooModel.CreateUid;
        KeyId         = odooModel.KeyId;
        ProductTmplId = odooModel.ProductTmplId;
        Tag           = odooModel.Tag;
        Value         = odooModel.Value.OrEmpty();
        WriteUid      = odooModel.WriteUid;
        CreateDate    = odooModel.CreateDate;
        WriteDate     = odooModel.WriteDate;
        LastUpdate    = odooModel.LastUpdate;
    }

    /// <summary>
    /// Id, CompanyId, ProductId and KeyId are non-nullable, so zero counts as unset and is skipped.
    /// Nullables are skipped when null and strings when empty. For example, CompanyId 0, ProductId
    /// 57, KeyId 3 and Value "" give ProductId and KeyId but neither CompanyId nor Value.
    /// </summary>
    public OdooDictionaryModel<ProductPropertyBagOdooModel> ToOdooDictionaryModel()
    {
        // The initializer sets WriteDate to DateTime.Now. The WriteDate property itself is not
        // added below, unlike CreateDate and LastUpdate.
        var odooDictionaryModel =
            OdooDictionaryModel.Create<ProductPropertyBagOdooModel>(() => new() { WriteDate = DateTime.Now });

        if (Id > 0) odooDictionaryModel.Add(x => x.Id, Id);
        if (!string.IsNullOrEmpty(DisplayName)) odooDictionaryModel.Add(x => x.DisplayName, DisplayName);
        if (CompanyId > 0) odooDictionaryModel.Add(x => x.CompanyId, CompanyId);
        if (ProductId > 0) odooDictionaryModel.Add(x => x.ProductId, ProductId);
        if (BomId != null) odooDictionaryModel.Add(x => x.BomId, BomId);
        if (BomVersion != null) odooDictionaryModel.Add(x => x.BomVersion, BomVersion);
        if (CreateUid != null) odooDictionaryModel.Add(x => x.CreateUid, CreateUid);
        if (KeyId > 0) odooDictionaryModel.Add(x => x.KeyId, KeyId);
        if (ProductTmplId != null) odooDictionaryModel.Add(x => x.ProductTmplId, ProductTmplId);
        if (!string.IsNullOrEmpty(Tag)) odooDictionaryModel.Add(x => x.Tag, Tag);
        if (!string.IsNullOrEmpty(Value)) odooDictionaryModel.Add(x => x.Value, Value);
        if (WriteUid != null) odooDictionaryModel.Add(x => x.WriteUid, WriteUid);
        if (CreateDate != null) odooDictionaryModel.Add(x => x.CreateDate, CreateDate);
        if (LastUpdate != null) odooDictionaryModel.Add(x => x.LastUpdate, LastUpdate);

        return odooDictionaryModel;
    }

    /// <summary>
    /// Copies every property including zeros, nulls and WriteDate, so a caller gets a full model
    /// rather than the filtered field set of ToOdooDictionaryModel.
    /// </summary>
    public ProductPropertyBagOdooModel ToOdooModel()
    {
        return new()
        {
            Id            = Id,
            DisplayName   = DisplayName,
            CompanyId     = CompanyId,
            ProductId     = ProductId,
            BomId         = BomId,
            BomVersion    = BomVersion,
            CreateUid     = CreateUid,
            KeyId         = KeyId,
            ProductTmplId = ProductTmplId,
            Tag           = Tag,
            Value         = Value,
            WriteUid      = WriteUid,
            CreateDate    = CreateDate,
            WriteDate     = WriteDate,
            LastUpdate    = LastUpdate
        };
    }

    public MTProductProperty() { }

    /// <summary>
    /// Formats the fields as "Name: value" pairs joined by commas. CreateUid and WriteUid are
    /// omitted, and a null nullable prints as empty text.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}: {Id}, " +
               $"{nameof(Tag)}: {Tag}, " +
               $"{nameof(DisplayName)}: {DisplayName}, " +
               $"{nameof(Value)}: {Value}, " +
               $"{nameof(BomId)}: {BomId}, " +
               $"{nameof(BomVersion)}: {BomVersion}, " +
               $"{nameof(CompanyId)}: {CompanyId}, " +
               $"{nameof(KeyId)}: {KeyId}, " +
               $"{nameof(ProductId)}: {ProductId}, " +
               $"{nameof(ProductTmplId)}: {ProductTmplId}, " +
               $"{nameof(CreateDate)}: {CreateDate}, " +
               $"{nameof(LastUpdate)}: {LastUpdate}, " +
               $"{nameof(WriteDate)}: {WriteDate}";
    }
}
