/*
 * Mirrors a stock location record used as a vehicle configuration point and converts it back to
 * the Odoo model. The only constructor copies each field from a StockLocationOdooModel, passing
 * string fields through OrEmpty. ToOdooModel writes the same fields into a new model, so a round
 * trip carries every field across.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Stock;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Vehicle;

public class MTVehicleConfigurationPoint
{
    public bool? Active { get; set; }
    public string? Barcode { get; set; }
    public string? Comment { get; set; }
    public long? CompanyId { get; set; }
    public string? CompleteName { get; set; }
    public DateTime? CreateDate { get; set; }
    public long? CreateUid { get; set; }
    public int? CyclicInventoryFrequency { get; set; }
    public string? DisplayName { get; set; }
    /// <summary>
    /// Id is non-nullable, unlike the other scalar fields, and is copied both ways unchanged.
    /// </summary>
    public long Id { get; set; }
    public DateTime? LastInventoryDate { get; set; }
    public DateTime? LastUpdate { get; set; }
    public long? LocationId { get; set; }
    public string? Name { get; set; }
    public DateTime? NextInventoryDate { get; set; }
    public string? ParentPath { get; set; }
    public bool? ReturnLocation { get; set; }
    public long? StorageCategoryId { get; set; }
    /// <summary>
    /// A non-nullable enum, copied straight from the model and back to it.
    /// </summary>
    public LocationTypeStockLocationOdooEnum Usage { get; set; }
    public long? WarehouseId { get; set; }
    public DateTime? WriteDate { get; set; }
    public long? WriteUid { get; set; }
    /// <summary>
    /// Has no initializer, so it holds whatever array the source model had, null included, and
    /// ToOdooModel passes on the same reference.
    /// </summary>
    public long[] QuantIds { get; set; }

    /// <summary>
    /// With no parameterless constructor, instances come only from a stock location model; the
    /// strings declared nullable are filled through OrEmpty here.
    /// </summary>
    public MTVehicleConfigurationPoint(StockLocationOdooModel odooModel)
    {
        Active = odooModel.Active;
        Barcode = odooModel.Barcode.OrEmpty();
        Comment = odooModel.Comment.OrEmpty();
        CompanyId = odooModel.CompanyId;
        CompleteName = odooModel.CompleteName.OrEmpty();
        CreateDate = odooModel.CreateDate;
        CreateUid = odooModel.CreateUid;
        CyclicInventoryFrequency = odooModel.CyclicInventoryFrequency;
        DisplayName = odooModel.DisplayName.OrEmpty();
        Id = odooModel.Id;
        LastInventoryDate = odooModel.LastInventoryDate;
        LastUpdate = odooModel.LastUpdate;
        LocationId = odooModel.LocationId;
        Name = odooModel.Name.OrEmpty();
        NextInventoryDate = odooModel.NextInventoryDate;
        ParentPath = odooModel.ParentPath.OrEmpty();
        ReturnLocation = odooModel.ReturnLocation;
        StorageCategoryId = odooModel.StorageCategoryId;
        Usage = odooModel.Usage;
        WarehouseId = odooModel.WarehouseId;
        WriteDate = odooModel.WriteDate;
        WriteUid = odooModel.WriteUid;
        QuantIds = odooModel.QuantIds;
    }

    /// <summary>
    /// Builds a fresh model from all fields without filtering out null or empty values, unlike the
    /// partial dictionary that MTVehicle builds.
    /// </summary>
    public StockLocationOdooModel ToOdooModel()
    {
        StockLocationOdooModel model = new();

        model.Active = Active;
        model.Barcode = Barcode;
        model.Comment = Comment;
        model.CompanyId = CompanyId;
        model.CompleteName = CompleteName;
        model.CreateDate = CreateDate;
        model.CreateUid = CreateUid;
        model.CyclicInventoryFrequency = CyclicInventoryFrequency;
        model.DisplayName = DisplayName;
        model.Id = Id;
        model.LastInventoryDate = LastInventoryDate;
        model.LastUpdate = LastUpdate;
        model.LocationId = LocationId;
        model.Name = Name;
        model.NextInventoryDate = NextInventoryDate;
        model.ParentPath = ParentPath;
        model.ReturnLocation = ReturnLocation;
        model.StorageCategoryId = StorageCategoryId;
        model.Usage = Usage;
        model.WarehouseId = WarehouseId;
        model.WriteDate = WriteDate;
        model.WriteUid = WriteUid;
        model.QuantIds = QuantIds;

        return model;
    }
}
