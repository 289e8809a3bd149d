/*
 * Describes one monitor of a vehicle and is built either empty or from an MTVehicleEquipment. Like
 * MTDevice it copies identity and product fields, but it also keeps DisplayName and the nullable
 * ProductTmplId. It adds the network fields IPAddress and Port.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Properties;

namespace Prireto.Integration.Odoo.Domain.Vehicle
{
    public class MTMonitor
    {
        // Attributes
        public long Id { get; set; }
        public long? LotId { get; set; }
        public string DisplayName { get; set; } = string.Empty;
        public long ProductId { get; set; }
        public long? ProductTmplId { get; set; }
        public string ProductNo { get; set; } = string.Empty;
        public string ProductName { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        public string ProductCategory { get; set; } = string.Empty;
        /// <summary>
        /// ScreenSize, HeigthPx, WidthPx, IPAddress and Port are kept as strings and are not set by
        /// the copying constructor, so they stay empty until a caller assigns them.
        /// </summary>
        public string ScreenSize { get; set; } = string.Empty;
        public string HeigthPx { get; set; } = string.Empty;
        public string WidthPx { get; set; } = string.Empty;
        /// <summary>
        /// ToString prints every field declared here, including the network fields.
        /// </summary>
        public string IPAddress { get; set; } = string.Empty;
        public string Port { get; set; } = string.Empty;
        // Constructors
        public MTMonitor()
        {
        }
        /// <summary>
        /// LotId and ProductTmplId are nullable and copied unchanged, so a null in the source stays
        /// null here; the text fields pass through OrEmpty.
        /// </summary>
        public MTMonitor(MTVehicleEquipment source)
        {
            Id = source.Id;
            LotId = source.LotId;
            DisplayName = source.DisplayName.OrEmpty();
            ProductId = source.ProductId;
            ProductTmplId = source.ProductTmplId;
            ProductNo = source.ProductNo.OrEmpty();
            ProductName = source.ProductName.OrEmpty();
            SerialNo = source.SerialNo.OrEmpty();
            ProductCategory = source.ProductCategory.OrEmpty();
        }
        // Methods
        public override string ToString() =>
            $"{nameof(Id)}: {Id}, {nameof(LotId)}: {LotId}, {nameof(DisplayName)}: {DisplayName}, {nameof(ProductId)}: {ProductId}, {nameof(ProductTmplId)}: {ProductTmplId}, {nameof(ProductNo)}: {ProductNo}, {nameof(ProductName)}: {ProductName}, {nameof(SerialNo)}: {SerialNo}, {nameof(ProductCategory)}: {ProductCategory}, {nameof(ScreenSize)}: {ScreenSize}, {nameof(HeigthPx)}: {HeigthPx}, {nameof(WidthPx)}: {WidthPx}, {nameof(IPAddress)}: {IPAddress}, {nameof(Port)}: {Port}";
    }
}
