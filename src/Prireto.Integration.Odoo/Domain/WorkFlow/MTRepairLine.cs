using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.WorkFlow;
using PortaCapena.OdooJsonRpcClient.Models;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Domain.WorkFlow;

/// <summary>
/// Represents a business-friendly Repair Line (related to Repair Order) entity.
/// <para><b>Purpose:</b></para>
/// <para>Encapsulates repair order line data used in business logic, internal communication (API responses, views, etc.).</para>
/// 
/// <para><b>Terminology Separation:</b></para>
/// <para>This entity uses business-friendly naming and structure,
/// while <see cref="RepairLineOdooModel"/> contains the raw Odoo field IDs (via <see cref="Newtonsoft.Json.JsonPropertyAttribute"/>),
/// allowing downstream systems (like view hosts or API endpoints) to interact with clean, intuitive data structures.</para>
/// </summary>
public class MTRepairLine
{
    /// <summary>
    /// Unique identifier of the repair line.
    /// </summary>
    public long Id { get; set; }
    
    /// <summary>
    /// Name of the repair line.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Human-readable name of the repair line.
    /// </summary>
    public string DisplayName { get; set; }
    
    /// <summary>
    /// Unique identifier of the company associated with the repair line.
    /// </summary>
    public long? CompanyId { get; set; }

    /// <summary>
    /// Unique identifier of the product associated with the repair line.
    /// </summary>
    public long ProductId { get; set; }
    
    /// <summary>
    /// Unique identifier of the source (stock) location associated with the repair line.
    /// </summary>
    public long LocationId { get; set; }
    
    /// <summary>
    /// Unique identifier of the destination (stock) location associated with the repair line.
    /// </summary>
    public long LocationDestId { get; set; }
    
    /// <summary>
    /// Unique identifier of the lot associated with the repair line.
    /// </summary>
    public long? LotId { get; set; }
    
    /// <summary>
    /// Unique identifier of the stock move that created the repair line.
    /// </summary>
    public long? MoveId { get; set; }
    
    /// <summary>
    /// Unique identifier of the repair order associated with the repair line.
    /// </summary>
    public long RepairId { get; set; }

    /// <summary>
    /// Status of the repair line.
    /// </summary>
    public StatusRepairLineOdooEnum State { get; set; }
    
    /// <summary>
    /// Type of the repair line.
    /// </summary>
    public TypeRepairLineOdooEnum Type { get; set; }
    
    /// <summary>
    /// Date when the repair line was created.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    
    /// <summary>
    /// Date of the last modification to the repair line.
    /// </summary>
    public DateTime? WriteDate { get; set; }
    
    /// <summary>
    /// Date of the last update to the repair line.
    /// </summary>
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Converts an Odoo repair line model into a business-friendly repair line entity.
    /// </summary>
    public MTRepairLine(RepairLineOdooModel odooModel)
    {
        // Text fields go through OrEmpty. This reads the same source model as
        // MTCommissionVehicleOrderLine, but Tracking, ProductUom, ProductUomCategoryId and
        // ProductUomQty are not taken over.
        Id = odooModel.Id;
        Name = odooModel.Name.OrEmpty();
        DisplayName = odooModel.DisplayName.OrEmpty();
        CompanyId = odooModel.CompanyId;
        ProductId = odooModel.ProductId;
        LocationId = odooModel.LocationId;
        LocationDestId = odooModel.LocationDestId;
        LotId = odooModel.LotId;
        MoveId = odooModel.MoveId;
        RepairId = odooModel.RepairId;
        State = odooModel.State;
        Type = odooModel.Type;
        CreateDate = odooModel.CreateDate;
        WriteDate = odooModel.WriteDate;
        LastUpdate = odooModel.LastUpdate;
    }

    /// <summary>
    /// Converts the business-friendly repair line entity into a dictionary-based representation
    /// of the repair line model, including only non-null fields.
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
        // The factory sets WriteDate from DateTime.Now, which is local time. State, Type and the
        // entity's own WriteDate are not added below; they reach Odoo only through ToOdooModel.
        var dict = OdooDictionaryModel.Create<RepairLineOdooModel>(() => new RepairLineOdooModel() { WriteDate = DateTime.Now });

        // Id is sent only when positive, so a fresh entity with Id 0 produces a payload without
        // it.
        if (Id > 0)
        {
            // The `!` silences nullable warnings only and has no runtime effect. The selector ties
            // the key to a RepairLineOdooModel property at compile time.
            dict.Add(x => x.Id!, Id);
        }
        if (!string.IsNullOrEmpty(Name))
        {
            dict.Add(x => x.Name!, Name);
        }
        if (!string.IsNullOrEmpty(DisplayName))
        {
            dict.Add(x => x.DisplayName!, DisplayName);
        }
        // Nullable fields are sent only when set, so none of them can be cleared to null through
        // this payload.
        if (CompanyId.HasValue)
        {
            dict.Add(x => x.CompanyId!, CompanyId);
        }
        // Non-nullable ids treat 0 as unset. For example, LocationDestId 0 is left out rather than
        // sent as 0.
        if (ProductId > 0)
        {
            dict.Add(x => x.ProductId!, ProductId);
        }
        if (LocationId > 0)
        {
            dict.Add(x => x.LocationId!, LocationId);
        }
        if (LocationDestId > 0)
        {
            dict.Add(x => x.LocationDestId!, LocationDestId);
        }
        if (LotId.HasValue)
        {
            dict.Add(x => x.LotId!, LotId);
        }
        if (MoveId.HasValue)
        {
            dict.Add(x => x.MoveId!, MoveId);
        }
        if (RepairId > 0)
        {
            dict.Add(x => x.RepairId!, RepairId);
        }
        if (CreateDate.HasValue)
        {
            dict.Add(x => x.CreateDate!, CreateDate);
        }
        if (LastUpdate.HasValue)
        {
            dict.Add(x => x.LastUpdate!, LastUpdate);
        }

        return dict;
    }

    /// <summary>
    /// Converts the business-friendly repair line entity into a Odoo-compatible object.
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
        // Copies every field as held, including zero ids and the State and Type values, which the
        // dictionary form never sends.
        return new RepairLineOdooModel()
        {
            Id = Id,
            Name = Name,
            DisplayName = DisplayName,
            CompanyId = CompanyId,
            ProductId = ProductId,
            LocationId = LocationId,
            LocationDestId = LocationDestId,
            LotId = LotId,
            MoveId = MoveId,
            RepairId = RepairId,
            State = State,
            Type = Type,
            CreateDate = CreateDate,
            WriteDate = WriteDate,
            LastUpdate = LastUpdate
        };
    }
    
    /// <summary>
    /// Leaves ids at 0, texts null, and State and Type at the enum's zero value.
    /// </summary>
    public MTRepairLine() { }
    
    /// <summary>
    /// Null CompanyId, MoveId or LotId print as empty, for example "CompanyId: , RepairId: 7".
    /// </summary>
    public override string ToString()
        => $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(CompanyId)}: {CompanyId}, {nameof(RepairId)}: {RepairId}, {nameof(ProductId)}: {ProductId}, {nameof(MoveId)}: {MoveId}, {nameof(LotId)}: {LotId}, {nameof(LocationId)}: {LocationId}, {nameof(LocationDestId)}: {LocationDestId}";
}
