using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Generic.Attributes;
using Prireto.Integration.Odoo.Models.Product;
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Integration.Odoo.Models.Stock;

namespace Prireto.Integration.Odoo.Domain.Vehicle;

/// <summary>
/// Prireto Technology vehicle equipment model.
/// </summary>
public class MTVehicleEquipment
{
    /// <summary>
    /// The id.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.Id))]
    public long Id { get; set; } = default;

    /// <summary>
    /// The name.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.DisplayName))]
    public string DisplayName { get; set; } = default!;

    /// <summary>
    /// The company
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.CompanyId))]
    public long? CompanyId { get; set; } = default;

    /// <summary>
    /// The product (type)
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.ProductId))]
    public long ProductId { get; set; } = default;

    /// <summary>
    /// The stock location
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.LocationId))]
    public long LocationId { get; set; } = default;

    /// <summary>
    /// The available quantity.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.AvailableQuantity))]
    public double? AvailableQuantity { get; set; } = default;

    /// <summary>
    /// The create user id.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.CreateUid))]
    public long? CreateUid { get; set; } = default;

    /// <summary>
    /// The in date.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.InDate))]
    public DateTime InDate { get; set; } = default;

    /// <summary>
    /// Determines whether the stock is out dated.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.IsOutdated))]
    public bool? IsOutdated { get; set; } = default;

    /// <summary>
    /// Determines whether the stock is for sub contract production.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.IsSubcontract))]
    public bool? IsSubcontract { get; set; } = default;

    /// <summary>
    /// The serial or lot number(s)
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.LotId))]
    public long? LotId { get; set; } = default;

    /// <summary>
    /// Gets or sets the serial number.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.LotName))]
    public string? SerialNo { get; set; } = default;

    /// <summary>
    /// Determines whether the shown quantity is on hand or is a forecast.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.OnHand))]
    public bool? OnHand { get; set; } = default;

    /// <summary>
    /// The owner.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.OwnerId))]
    public long? OwnerId { get; set; } = default;

    /// <summary>
    /// The package containing this quant.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.PackageId))]
    public long? PackageId { get; set; } = default;

    /// <summary>
    /// The product category.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.ProductCategId))]
    public long? ProductCategId { get; set; } = default;

    /// <summary>
    /// The product template.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.ProductTmplId))]
    public long? ProductTmplId { get; set; } = default;

    /// <summary>
    /// The product unit of measure.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.ProductUomId))]
    public long? ProductUomId { get; set; } = default;

    /// <summary>
    /// The quantity.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.Quantity))]
    public double? Quantity { get; set; } = default;

    /// <summary>
    /// The user (employee) assigned to the vehicle
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.UserId))]
    public long? UserId { get; set; } = default;

    /// <summary>
    /// The value.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.Value))]
    public decimal? Value { get; set; } = default;

    /// <summary>
    /// The write user id.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.WriteUid))]
    public long? WriteUid { get; set; } = default;

    /// <summary>
    /// The create date.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.CreateDate))]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// The write date.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.WriteDate))]
    public DateTime? WriteDate { get; set; }

    /// <summary>
    /// The last update date.
    /// </summary>
    [OdooField(nameof(StockQuantOdooModel.LastUpdate))]
    public DateTime? LastUpdate { get; set; }

    /// <inheritdoc cref="MTProductType.DefaultCode" />
    [OdooField(nameof(MTProductType.DefaultCode))]
    public string? ProductNo { get; set; }

    /// <inheritdoc cref="MTProductType.Name" />
    [OdooField(nameof(MTProductType.Name))]
    public string? ProductName { get; set; }

    /// <inheritdoc cref="MTProductType.CategoryName" />
    [OdooField(nameof(MTProductType.CategoryName))]
    public string? ProductCategory { get; set; }
    
    /// <inheritdoc cref="MTProductType.Description" />
    [OdooField(nameof(MTProductType.Description))]
    public string? ProductDescription { get; set; }
    
    /// <inheritdoc cref="MTVehicle.Properties" />
    public IList<Properties.MTProperty> Properties { get; } = new List<Properties.MTProperty>();

    /// <inheritdoc />
    public override string ToString()
    {
        // Prints a subset only: identity, location, lot, product and serial fields. Quantities,
        // owners and dates are left out.
        return $"{nameof(Id)}: {Id}, {nameof(LocationId)}: {LocationId}, {nameof(LotId)}: {LotId}, {nameof(ProductId)}: {ProductId}, {nameof(ProductNo)}: {ProductNo}, {nameof(ProductName)}: {ProductName}, {nameof(SerialNo)}: {SerialNo}, {nameof(ProductCategory)}: {ProductCategory}";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MTVehicleEquipment" /> class.
    /// </summary>
    public MTVehicleEquipment()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MTVehicleEquipment" /> class.
    /// </summary>
    /// <param name="odooModel">The odoo model.</param>
    public MTVehicleEquipment(StockQuantOdooModel odooModel)
    {
        // Copies the stock quant field by field. ProductNo, ProductName, ProductCategory,
        // ProductDescription and Properties are not filled here. They stay null or empty until set
        // elsewhere.
        this.Id = odooModel.Id;
        this.DisplayName = odooModel.DisplayName.OrEmpty();
        this.CompanyId = odooModel.CompanyId;
        this.ProductId = odooModel.ProductId;
        this.LocationId = odooModel.LocationId;
        this.AvailableQuantity = odooModel.AvailableQuantity;
        this.CreateUid = odooModel.CreateUid;
        this.InDate = odooModel.InDate;
        this.IsOutdated = odooModel.IsOutdated;
        this.IsSubcontract = odooModel.IsSubcontract;
        this.LotId = odooModel.LotId;
        // The quant's LotName is kept as SerialNo. ToOdooDictionaryModel and ToOdooModel map it
        // back to LotName.
        this.SerialNo = odooModel.LotName;
        this.OnHand = odooModel.OnHand;
        this.OwnerId = odooModel.OwnerId;
        this.PackageId = odooModel.PackageId;
        this.ProductCategId = odooModel.ProductCategId;
        this.ProductTmplId = odooModel.ProductTmplId;
        this.ProductUomId = odooModel.ProductUomId;
        this.Quantity = odooModel.Quantity;
        this.UserId = odooModel.UserId;
        this.Value = odooModel.Value;
        this.WriteUid = odooModel.WriteUid;
        this.CreateDate = odooModel.CreateDate;
        this.WriteDate = odooModel.WriteDate;
        this.LastUpdate = odooModel.LastUpdate;
    }

    /// <summary>
    /// Converts an instance of <see cref="MTVehicleEquipment" /> to an instance of <see cref="OdooDictionaryModel{TOdooModel}" />
    /// </summary>
    /// <returns></returns>
    public OdooDictionaryModel<StockQuantOdooModel> ToOdooDictionaryModel()
    {
        // The initializer stamps WriteDate with the local clock time of this call. The WriteDate
        // property itself is never added below, so it has no effect on the written record.
        var model =
            OdooDictionaryModel.Create(() => new StockQuantOdooModel { WriteDate = DateTime.Now });

        // Only values that are set are added, so fields left unset are not overwritten on the
        // record. An Id of 0 marks an entry that was never stored, and it is left out.
        if (Id > 0)
        {
            model.Add(x => x.Id, Id);
        }

        // An empty string is treated like null and left out, so DisplayName cannot be cleared
        // through this model.
        if (!string.IsNullOrEmpty(DisplayName))
        {
            model.Add(x => x.DisplayName, DisplayName);
        }

        if (CompanyId.HasValue)
        {
            model.Add(x => x.CompanyId, CompanyId);
        }

        // ProductId and LocationId are not nullable, so 0 stands for "unset" and is not sent.
        if (ProductId > 0)
        {
            model.Add(x => x.ProductId, ProductId);
        }

        if (LocationId > 0)
        {
            model.Add(x => x.LocationId, LocationId);
        }

        if (AvailableQuantity.HasValue)
        {
            model.Add(x => x.AvailableQuantity, AvailableQuantity);
        }

        // The nullable fields below are added whenever they hold a value, including 0 or false.
        // For example, a Quantity of 0.0 is sent as 0.
        if (CreateUid.HasValue)
        {
            model.Add(x => x.CreateUid, CreateUid);
        }

        if (IsOutdated.HasValue)
        {
            model.Add(x => x.IsOutdated, IsOutdated);
        }

        if (IsSubcontract.HasValue)
        {
            model.Add(x => x.IsSubcontract, IsSubcontract);
        }

        if (LotId.HasValue)
        {
            model.Add(x => x.LotId, LotId);
        }

        // SerialNo is written to LotName. As with DisplayName, an empty serial is left out rather
        // than sent.
        if (!string.IsNullOrEmpty(SerialNo))
        {
            model.Add(x => x.LotName, SerialNo);
        }

        if (OnHand.HasValue)
        {
            model.Add(x => x.OnHand, OnHand);
        }

        if (OwnerId.HasValue)
        {
            model.Add(x => x.OwnerId, OwnerId);
        }

        if (PackageId.HasValue)
        {
            model.Add(x => x.PackageId, PackageId);
        }

        if (ProductCategId.HasValue)
        {
            model.Add(x => x.ProductCategId, ProductCategId);
        }

        if (ProductTmplId.HasValue)
        {
            model.Add(x => x.ProductTmplId, ProductTmplId);
        }

        if (ProductUomId.HasValue)
        {
            model.Add(x => x.ProductUomId, ProductUomId);
        }

        if (Quantity.HasValue)
        {
            model.Add(x => x.Quantity, Quantity);
        }

        if (UserId.HasValue)
        {
            model.Add(x => x.UserId, UserId);
        }

        if (Value.HasValue)
        {
            model.Add(x => x.Value, Value);
        }

        if (WriteUid.HasValue)
        {
            model.Add(x => x.WriteUid, WriteUid);
        }

        if (CreateDate.HasValue)
        {
            model.Add(x => x.CreateDate, CreateDate);
        }

        if (LastUpdate.HasValue)
        {
            model.Add(x => x.LastUpdate, LastUpdate);
        }

        return model;
    }

    /// <summary>
    /// Converts an instance of <see cref="MTVehicleEquipment"/> to an instance of <see cref="StockQuantOdooModel" />
    /// </summary>
    /// <returns></returns>
    public StockQuantOdooModel ToOdooModel()
    {
        // Unlike ToOdooDictionaryModel, this copies every mapped field as it stands, including a 0
        // Id, nulls, InDate and the WriteDate property. The product-type fields and Properties are
        // not part of the result.
        return new StockQuantOdooModel
        {
            Id = this.Id,
            DisplayName = this.DisplayName,
            CompanyId = this.CompanyId,
            ProductId = this.ProductId,
            LocationId = this.LocationId,
            AvailableQuantity = this.AvailableQuantity,
            CreateUid = this.CreateUid,
            InDate = this.InDate,
            IsOutdated = this.IsOutdated,
            IsSubcontract = this.IsSubcontract,
            LotId = this.LotId,
            LotName = this.SerialNo,
            OnHand = this.OnHand,
            OwnerId = this.OwnerId,
            PackageId = this.PackageId,
            ProductCategId = this.ProductCategId,
            ProductTmplId = this.ProductTmplId,
            ProductUomId = this.ProductUomId,
            Quantity = this.Quantity,
            UserId = this.UserId,
            Value = this.Value,
            WriteUid = this.WriteUid,
            CreateDate = this.CreateDate,
            WriteDate = this.WriteDate,
            LastUpdate = this.LastUpdate
        };
    }
}
