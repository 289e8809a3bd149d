using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.WorkFlow;
using PortaCapena.OdooJsonRpcClient.Models;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Domain.WorkFlow;

/// <summary>
/// Represents a business-friendly Commission Vehicle Order (Repair Order) entity.
/// 
/// <para><b>Purpose:</b></para>
/// <para>Encapsulates commission vehicle order (repair order) data used in business logic and internal communication (API responses, views, etc.).</para>
/// 
/// <para><b>Terminology Separation:</b></para>
/// <para>This entity uses business-friendly naming and structure,
/// while <see cref="RepairOrderOdooModel"/> contains the raw Odoo field IDs (via <see cref="Newtonsoft.Json.JsonPropertyAttribute"/>),
/// allowing downstream systems (like view hosts or API endpoints) to interact with clean, intuitive data structures.</para>
/// </summary>
public class MTCommissionVehicleOrder
{
    /// <summary>
    /// Unique identifier of the repair commission vehicle order.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Name of the repair commission vehicle order.
    /// </summary>
    public string Name { get; set; }
    
    /// <summary>
    /// Human-readable name of the repair commission vehicle order.
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// Unique identifier of the company associated with the repair commission vehicle order.
    /// </summary>
    public long CompanyId { get; set; }
    
    /// <summary>
    /// Unique identifier of the product associated with the repair commission vehicle order.
    /// </summary>
    public long ProductId { get; set; }
    
    /// <summary>
    /// Unique identifier of the expected location associated with the repair commission vehicle order.
    /// </summary>
    public long LocationId { get; set; }
    
    /// <summary>
    /// Unique identifier of the delivery address associated with the repair commission vehicle order.
    /// </summary>
    public long? AddressId { get; set; }
    
    /// <summary>
    /// Additional product description to display on the order and in reports.
    /// </summary>
    public string Description { get; set; }
    
    /// <summary>
    /// Internal notes of the repair commission vehicle order.
    /// </summary>
    public string InternalNotes { get; set; }
    
    /// <summary>
    /// Unique identifier of the lot associated with the repair commission vehicle order.
    /// </summary>
    public long? LotId { get; set; }
    
    /// <summary>
    /// Unique identifier of the move line that created the repair commission vehicle order.
    /// </summary>
    public long? MoveId { get; set; }
    
    /// <summary>
    /// Unique identifier of the customer associated with the repair commission vehicle order.
    /// </summary>
    public long? PartnerId { get; set; }
    
    /// <summary>
    /// Unique identifier of the invoicing address associated with the repair commission vehicle order.
    /// </summary>
    public long? PartnerInvoiceId { get; set; }
    
    /// <summary>
    /// Unique identifier of the pricelist associated with the repair commission vehicle order.
    /// </summary>
    public long? PricelistId { get; set; }
    
    /// <summary>
    /// Product repair commission vehicle quantity.
    /// </summary>
    public double ProductQty { get; set; }
    
    /// <summary>
    /// Unique identifier of the product unit of measure associated with the repair commission vehicle order.
    /// </summary>
    public long ProductUom { get; set; }
    
    /// <summary>
    /// Unique identifier of the unit of measure category associated with the repair commission vehicle order.
    /// </summary>
    public long? ProductUomCategoryId { get; set; }
    
    /// <summary>
    /// Moment at which the repair order is scheduled to start and the product/parts are required to be in stock.
    /// </summary>
    public DateTime? ScheduleDate { get; set; }
    
    /// <summary>
    /// Status of the repair commission vehicle order.
    /// </summary>
    public StatusRepairOrderOdooEnum? State { get; set; }
    
    /// <summary>
    /// Unique identifier of the helpdesk ticket associated with the repair commission vehicle order.
    /// </summary>
    public long? TicketId { get; set; }

    
    /// <summary>
    /// Date when the repair commission vehicle order was created.
    /// </summary>
    public DateTime? CreateDate { get; set; }
    
    /// <summary>
    /// Date of the last modification to the repair commission vehicle order.
    /// </summary>
    public DateTime? WriteDate { get; set; }
    
    /// <summary>
    /// Date of the last update to the repair commission vehicle order.
    /// </summary>
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Lines associated with the repair commission vehicle order.
    /// </summary>
    public IList<MTCommissionVehicleOrderLine> OrderLines { get; set; } = new List<MTCommissionVehicleOrderLine>();
    
    /// <summary>
    /// Converts an Odoo repair order model into a business-friendly repair commission vehicle order entity.
    /// </summary>
    public MTCommissionVehicleOrder(RepairOrderOdooModel odooModel)
    {
        // OrderLines is not read from the Odoo model; after this constructor it is still the empty
        // list from its initializer.
        AddressId = odooModel.AddressId;
        CompanyId = odooModel.CompanyId;
        CreateDate = odooModel.CreateDate;
        // Text fields go through OrEmpty. With the IsNullOrEmpty checks in ToOdooDictionaryModel,
        // a null or an empty text is left out of the payload either way.
        Description = odooModel.Description.OrEmpty();
        DisplayName = odooModel.DisplayName.OrEmpty();
        Id = odooModel.Id;
        InternalNotes = odooModel.InternalNotes.OrEmpty();
        LastUpdate = odooModel.LastUpdate;
        LocationId = odooModel.LocationId;
        LotId = odooModel.LotId;
        MoveId = odooModel.MoveId;
        Name = odooModel.Name.OrEmpty();
        PartnerId = odooModel.PartnerId;
        PartnerInvoiceId = odooModel.PartnerInvoiceId;
        PricelistId = odooModel.PricelistId;
        ProductId = odooModel.ProductId;
        ProductQty = odooModel.ProductQty;
        ProductUom = odooModel.ProductUom;
        ProductUomCategoryId = odooModel.ProductUomCategoryId;
        ScheduleDate = odooModel.ScheduleDate;
        State = odooModel.State;
        TicketId = odooModel.TicketId;
        WriteDate = odooModel.WriteDate;
    }

    /// <summary>
    /// Converts the business-friendly repair commission vehicle order entity into a dictionary-based representation
    /// of the repair order model, including only non-null fields.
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
    /// <para>To solve this, the <see cref="RepairOrderOdooModel"/> is converted into a dictionary-style payload
    /// compatible with the <c>execute_kw</c> API, where only relevant fields are sent.</para>
    /// </summary>
    public OdooDictionaryModel<RepairOrderOdooModel> ToOdooDictionaryModel()
    {
        // The factory sets WriteDate from DateTime.Now, which is local time, not UTC. The
        // WriteDate held by this entity is not added below.
        var dict = OdooDictionaryModel.Create<RepairOrderOdooModel>(() => new RepairOrderOdooModel() { WriteDate = DateTime.Now });

        // Nullable fields are sent only when they hold a value, so none of them can be cleared to
        // null through this payload.
        if (AddressId.HasValue)
        {
            // The `!` in each selector only silences nullable warnings and has no runtime effect.
            // The selector names a RepairOrderOdooModel property, so renaming that property breaks
            // the build rather than the RPC call.
            dict.Add(x => x.AddressId!, AddressId);
        }
        // Non-nullable ids treat 0 as unset. For example, CompanyId 0 is left out of the payload
        // instead of being sent as 0.
        if (CompanyId > 0)
        {
            dict.Add(x => x.CompanyId!, CompanyId);
        }
        if (CreateDate.HasValue)
        {
            dict.Add(x => x.CreateDate!, CreateDate);
        }
        if (!string.IsNullOrEmpty(Description))
        {
            dict.Add(x => x.Description!, Description);
        }
        if (!string.IsNullOrEmpty(DisplayName))
        {
            dict.Add(x => x.DisplayName!, DisplayName);
        }
        // Id is sent only when positive, so a fresh entity with Id 0 produces a payload without
        // it.
        if (Id > 0)
        {
            dict.Add(x => x.Id!, Id);
        }
        if (!string.IsNullOrEmpty(InternalNotes))
        {
            dict.Add(x => x.InternalNotes!, InternalNotes);
        }
        if (LastUpdate.HasValue)
        {
            dict.Add(x => x.LastUpdate!, LastUpdate);
        }
        if (LocationId > 0)
        {
            dict.Add(x => x.LocationId!, LocationId);
        }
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
        if (PartnerId.HasValue)
        {
            dict.Add(x => x.PartnerId!, PartnerId);
        }
        if (PartnerInvoiceId.HasValue)
        {
            dict.Add(x => x.PartnerInvoiceId!, PartnerInvoiceId);
        }
        if (PricelistId.HasValue)
        {
            dict.Add(x => x.PricelistId!, PricelistId);
        }
        if (ProductId > 0)
        {
            dict.Add(x => x.ProductId!, ProductId);
        }
        // Only a positive quantity is sent. Zero or a negative value is dropped, so the quantity
        // cannot be written as zero through this payload.
        if (ProductQty > 0)
        {
            dict.Add(x => x.ProductQty!, ProductQty);
        }
        if (ProductUom > 0)
        {
            dict.Add(x => x.ProductUom!, ProductUom);
        }
        if (ProductUomCategoryId.HasValue)
        {
            dict.Add(x => x.ProductUomCategoryId!, ProductUomCategoryId);
        }
        if (ScheduleDate.HasValue)
        {
            dict.Add(x => x.ScheduleDate!, ScheduleDate);
        }
        // State is nullable on the order, unlike on the line entities, and is sent only when set.
        if (State.HasValue)
        {
            dict.Add(x => x.State!, State);
        }
        if (TicketId.HasValue)
        {
            dict.Add(x => x.TicketId!, TicketId);
        }

        return dict;
    }

    /// <summary>
    /// Converts the business-friendly repair commission vehicle order entity into a Odoo-compatible object.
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
    public RepairOrderOdooModel ToOdooModel()
    {
        // Copies every field regardless of value, including zero ids, empty strings, null
        // relations, and WriteDate as held rather than the current time.
        return new RepairOrderOdooModel()
        {
            AddressId = AddressId,
            CompanyId = CompanyId,
            CreateDate = CreateDate,
            Description = Description,
            DisplayName = DisplayName,
            Id = Id,
            InternalNotes = InternalNotes,
            LastUpdate = LastUpdate,
            LocationId = LocationId,
            LotId = LotId,
            MoveId = MoveId,
            Name = Name,
            PartnerId = PartnerId,
            PartnerInvoiceId = PartnerInvoiceId,
            PricelistId = PricelistId,
            ProductId = ProductId,
            ProductQty = ProductQty,
            ProductUom = ProductUom,
            ProductUomCategoryId = ProductUomCategoryId,
            ScheduleDate = ScheduleDate,
            State = State,
            TicketId = TicketId,
            WriteDate = WriteDate
        };
    }
    
    /// <summary>
    /// Leaves ids at 0 and texts null; OrderLines is still an empty list, never null.
    /// </summary>
    public MTCommissionVehicleOrder() { }
    
    /// <summary>
    /// Lists header fields only; OrderLines is not included. A null MoveId or State prints as
    /// empty.
    /// </summary>
    public override string ToString()
        => $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(DisplayName)}: {DisplayName}, {nameof(Description)}: {Description}, {nameof(CompanyId)}: {CompanyId}, {nameof(MoveId)}: {MoveId}, {nameof(State)}: {State}";
}
