/*
 * Describes one device of a vehicle for domain code. It is built either empty or from an
 * MTVehicleEquipment, whose product and lot fields it copies. Its other fields and its Properties
 * list are left for callers to fill.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Properties;

namespace Prireto.Integration.Odoo.Domain.Vehicle
{
    public class MTDevice
    {
        // Attributes
        public long Id { get; set; }
        public long? LotId { get; set; }
        /// <summary>
        /// String fields start as string.Empty, so the ones the constructor does not set are empty
        /// rather than null.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// LocationNo, DeviceKey, DeviceType and IsMonitor do not appear in the ToString output.
        /// </summary>
        public int LocationNo { get; set; }
        public string DeviceKey { get; set; } = string.Empty;
        public string DeviceType { get; set; } = string.Empty;
        public long ProductId { get; set; }
        public string ProductNo { get; set; } = string.Empty;
        public string ProductName { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        public string ProductCategory { get; set; } = string.Empty;
        public string ScreenSize { get; set; } = string.Empty;
        public string HeigthPx { get; set; } = string.Empty;
        public string WidthPx { get; set; } = string.Empty;
        public bool IsMonitor { get; set; } = false;

        // Children
        public IList<MTProperty> Properties { get; } = new List<MTProperty>();

        // Constructors
        public MTDevice()
        {
        }

        /// <summary>
        /// Copies only Id, LotId, ProductId and the four product text fields; Name, LocationNo,
        /// DeviceKey, DeviceType, the screen fields and IsMonitor keep their defaults.
        /// </summary>
        public MTDevice(MTVehicleEquipment source)
        {
            Id = source.Id;
            LotId = source.LotId;
            ProductId = source.ProductId;
            ProductNo = source.ProductNo.OrEmpty();
            ProductName = source.ProductName.OrEmpty();
            SerialNo = source.SerialNo.OrEmpty();
            ProductCategory = source.ProductCategory.OrEmpty();
        }
        // Methods
        public override string ToString() =>
            $"{nameof(Id)}: {Id}, {nameof(LotId)}: {LotId}, {nameof(Name)}: {Name}, {nameof(ProductId)}: {ProductId}, {nameof(ProductNo)}: {ProductNo}, {nameof(ProductName)}: {ProductName}, {nameof(SerialNo)}: {SerialNo}, {nameof(ProductCategory)}: {ProductCategory}, {nameof(ScreenSize)}: {ScreenSize}, {nameof(HeigthPx)}: {HeigthPx}, {nameof(WidthPx)}: {WidthPx}";
    }
}
