using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.WorkFlow;
using PortaCapena.OdooJsonRpcClient.Models;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Domain.WorkFlow;

/// <summary>
/// Represents a business-friendly Commission Vehicle Order Line (Repair Order Line) entity.
/// 
/// <para><b>Purpose:</b></para>
/// <para>Encapsulates commission vehicle order line (repair order line) data used in business logic and internal communication (API responses, views, etc.).</para>
/// 
/// <para><b>Terminology Separation:</b></para>
/// <para>This entity uses business-friendly naming and structure,
/// while <see cref="RepairLineOdooModel"/> contains the raw Odoo field IDs (via <see cref="Newtonsoft.Json.JsonPropertyAttribute"/>),
/// allowing downstream systems (like view hosts or API endpoints) to interact with clean, intuitive data structures.</para>
/// </summary>
public class MTCommissionVehicleOrderLine
{
    /// <summary>
    /// Unique identifier of the repair commission vehicle order line.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Name of the repair commission vehicle order line.
    /// </summary>
    public string Name { get; set; }
    
    /// <summary>
    /// Human-readable name of the repair commission vehicle order line.
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// Unique identifier of the company associated with the repair commission vehicle order line.
    /// </summary>
    public long? CompanyId { get; set; }
    
    /// <summary>
    /// Unique identifier of the product associated with the repair commission vehicle order line.
    /// </summary>
    public long ProductId { get; set; }
    
    /// <summary>
    /// Unique identifier of the source (stock) location associated with the repair commission vehicle order line.
    /// </summary>
    public long LocationId { get; set; }
    
    /// <summary>
    /// Unique identifier of the destination (stock) location associated with the repair commission vehicle order line.
    /// </summary>
    public long LocationDestId { get; set; }
    
    /// <summary>
    /// Unique identifier of the lot associated with the repair commission vehicle order line.
    /// </summary>
    public long? LotId { get; set; }
    
    /// <summary>
    /// Unique identifier of the associated stock move of the repair commission vehicle order line.
    /// </summary>
    public long? MoveId { get; set; }
    
    /// <summary>
    /// Unique identifier of the product unit of measure associated with the repair commission vehicle order line.
    /// </summary>
    public long ProductUom { get; set; }
    
    /// <summary>
    /// Unique identifier of the unit of measure category associated with the repair commission vehicle order line.
    /// </summary>
    public long? ProductUomCategoryId { get; set; }
    
    /// <summary>
    /// Product repair commission vehicle line quantity.
    /// </summary>
    public double ProductUomQty { get; set; }
    
    /// <summary>
    /// Unique identifier of the repair commission vehicle order associated with the repair commission vehicle order line.
    /// </summary>
    public long RepairId { get; set; }
    
    /// <summary>
    /// Status of the repair commission vehicle order line.
    /// </summary>
    public StatusRepairLineOdooEnum State { get; set; }
    
    /// <summary>
    /// Tracking status of the repair commission vehicle order line.
    /// </summary>
    public ProductTrackingRepairLineOdooEnum? Tracking { get; set; }
    
    /// <summary>
    /// Type of the repair commission vehicle order line.
    /// </summary>
    public TypeRepairLineOdooEnum Type { get; set; }

    /// <summary>
    /// Date when the repair commission vehicle order line was created.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    
    /// <summary>
    /// Date of the last modification to the repair commission vehicle order line.
    /// </summary>
    public DateTime? WriteDate { get; set; }
    
    /// <summary>
    /// Date of the last update to the repair commission vehicle order line.
    /// </summary>
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Converts an Odoo repair order line model into a business-friendly repair commission vehicle order line entity.
    /// </summary>
    public MTCommissionVehicleOrderLine(RepairLineOdooModel odooModel)
    {
        // Text fields go through OrEmpty. With the IsNullOrEmpty checks in ToOdooDictionaryModel,
        // a null or an empty name is left out of the payload either way.
        CompanyId = odooModel.CompanyId;
        CreateDate = odooModel.CreateDate;
        DisplayName = odooModel.DisplayName.OrEmpty();
        Id = odooModel.Id;
        LastUpdate = odooModel.LastUpdate;
        LocationDestId = odooModel.LocationDestId;
        LocationId = odooModel.LocationId;
        LotId = odooModel.LotId;
        MoveId = odooModel.MoveId;
        Name = odooModel.Name.OrEmpty();
        ProductId = odooModel.ProductId;
        ProductUom = odooModel.ProductUom;
        ProductUomCategoryId = odooModel.ProductUomCategoryId;
        ProductUomQty = odooModel.ProductUomQty;
        RepairId = odooModel.RepairId;
        State = odooModel.State;
        Tracking = odooModel.Tracking;
        Type = odooModel.Type;
        WriteDate = odooModel.WriteDate;
    }

    /// <summary>
    /// Converts the business-friendly repair commission vehicle order line entity into a dictionary-based representation
    /// of the repair order line model, including only non-null fields.
    /// 
    /// <para><b>Why this is needed:</b></para>
    /// <para>
    /// The Odoo API uses <c>kwargs</c> to support model-specific optional parameters, which allows the dictionary
    /// to be passed dynamically without breaking compatibility with future changes.
    /// </para>
    /// <para><c>execute("write", [recordIds], { key: value, ... })</c></para>
    /// <para>
    /// Fields in Odoo models can be added or modified, meaning a fixed object type with statically declared properties 
    /// would break existing implementations when the model changes.
    /// Using a dictionary avoids this problem by allowing the payload to grow or shrink without breaking type safety.
    /// </para>
    /// <para>To solve this, the <see cref="RepairLineOdooModel"/> is converted into a dictionary-style payload
    /// compatible with the <c>execute_kw</c> API, where only relevant fields are sent.</para>
    /// </summary>
    public OdooDictionaryModel<RepairLineOdooModel> ToOdooDictionaryModel()
    {
        // The factory sets WriteDate from DateTime.Now, which is local time. Only the fields added
        // below reach this payload; State, Type and the entity's own WriteDate are carried only by
        // ToOdooModel.
        var dict = OdooDictionaryModel.Create<RepairLineOdooModel>(() => new RepairLineOdooModel() { WriteDate = DateTime.Now });

        // CompanyId is nullable on the line, so it is gated by HasValue rather than by the
        // positive check the order uses.
        if (CompanyId.HasValue)
        {
            // The `!` only silences nullable warnings. The selector names a RepairLineOdooModel
            // property, so renaming that property breaks the build.
            dict.Add(x => x.CompanyId!, CompanyId);
        }
        if (CreateDate.HasValue)
        {
            dict.Add(x => x.CreateDate!, CreateDate);
        }
        if (!string.IsNullOrEmpty(DisplayName))
        {
            dict.Add(x => x.DisplayName!, DisplayName);
        }
        if (Id > 0)
        {
            dict.Add(x => x.Id!, Id);
        }
        if (LastUpdate.HasValue)
        {
            dict.Add(x => x.LastUpdate!, LastUpdate);
        }
        // Location ids, ProductId, ProductUom and RepairId treat 0 as unset and are sent only when
        // positive.
        if (LocationDestId > 0)
        {
            dict.Add(x => x.LocationDestId!, LocationDestId);
        }
        if (LocationId > 0)
        {
            dict.Add(x => x.LocationId!, LocationId);
        }
        // Nullable relations are sent only when set, so none of them can be cleared to null
        // through this payload.
        if (LotId.HasValue)
        {
            dict.Add(x => x.LotId!, LotId);
        }
        if (MoveId.HasValue)
        {
            dict.Add(x => x.MoveId!, MoveId);
        }
        if (!string.IsNullOrEmpty(Name))
        {
            dict.Add(x => x.Name!, Name);
        }
        if (ProductId > 0)
        {
            dict.Add(x => x.ProductId!, ProductId);
        }
        if (ProductUom > 0)
        {
            dict.Add(x => x.ProductUom!, ProductUom);
        }
        if (ProductUomCategoryId.HasValue)
        {
            dict.Add(x => x.ProductUomCategoryId!, ProductUomCategoryId);
        }
        // A ProductUomQty of 0 or below is dropped, so a line quantity cannot be written as zero
        // through this payload.
        if (ProductUomQty > 0)
        {
            dict.Add(x => x.ProductUomQty!, ProductUomQty);
        }
        if (RepairId > 0)
        {
            dict.Add(x => x.RepairId!, RepairId);
        }
        // Tracking is the only enum added to this payload, and only when it holds a value.
        if (Tracking.HasValue)
        {
            dict.Add(x => x.Tracking!, Tracking);
        }

        return dict;
    }

    /// <summary>
    /// Converts the business-friendly repair commission vehicle order line entity into a Odoo-compatible object.
    /// 
    /// <para><b>Explanation:</b></para>
    /// <para>
    /// Nullable properties are left as <c>null</c> by default.
    /// This ensures that when such an object is serialized for an RPC call (e.g., <c>create</c> or <c>write</c>),
    /// the corresponding attributes are either omitted or explicitly set to <c>null</c>, which Odoo interprets as "unset".
    /// </para>
    /// <para>
    /// This can result in fields being cleared unintentionally — even if they were not part of the update,
    /// because an object still contains those null-valued properties upon serialization.
    /// </para>
    /// <para><c>execute("create", { key: value, ... })</c></para>
    /// <para><c>execute("write", [recordIds], { key: value, ... })</c></para>
    ///
    /// <para>To avoid implicitly wiping relational and nullable fields, use <see cref="ToOdooDictionaryModel"/>, where only explicitly set fields are sent.</para>
    /// </summary>
    public RepairLineOdooModel ToOdooModel()
    {
        // Copies every field as held, including zero ids, empty strings, the State and Type
        // values, and WriteDate rather than the current time.
        return new RepairLineOdooModel()
        {
            CompanyId = CompanyId,
            CreateDate = CreateDate,
            DisplayName = DisplayName,
            Id = Id,
            LastUpdate = LastUpdate,
            LocationDestId = LocationDestId,
            LocationId = LocationId,
            LotId = LotId,
            MoveId = MoveId,
            Name = Name,
            ProductId = ProductId,
            ProductUom = ProductUom,
            ProductUomCategoryId = ProductUomCategoryId,
            ProductUomQty = ProductUomQty,
            RepairId = RepairId,
            State = State,
            Tracking = Tracking,
            Type = Type,
            WriteDate = WriteDate
        };
    }
    
    /// <summary>
    /// Leaves ids at 0, texts null, and State and Type at the enum's zero value.
    /// </summary>
    public MTCommissionVehicleOrderLine() { }
    
    /// <summary>
    /// Null CompanyId, LotId or MoveId print as empty, for example "LotId: , LocationDestId: 12".
    /// </summary>
    public override string ToString()
        => $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(DisplayName)}: {DisplayName}, {nameof(CompanyId)}: {CompanyId}, {nameof(ProductId)}: {ProductId}, {nameof(LotId)}: {LotId}, {nameof(LocationDestId)}: {LocationDestId}, {nameof(LocationId)}: {LocationId}, {nameof(MoveId)}: {MoveId}, {nameof(RepairId)}: {RepairId}";
}
