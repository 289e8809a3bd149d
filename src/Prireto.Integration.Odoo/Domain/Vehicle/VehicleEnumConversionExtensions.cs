/*
 * Maps the Norvaza variants of three partner enums onto their plain Odoo counterparts, one member
 * to one member, and throws on any value outside the listed members. The asset type and contact
 * status conversions reject null, while the partner category conversion passes null through.
 */
using Prireto.Integration.Odoo.Models.Contact;

namespace Prireto.Integration.Odoo.Domain.Vehicle
{
    public static class VehicleEnumConversionExtensions
    {
        public static AssetTypeResPartnerOdooEnum ToAssetTypeResPartnerOdooEnum(
            this AssetTypeNorvazaResPartnerOdooEnum? assetType)
        {
            // The check runs before the switch so that a null input raises ArgumentNullException,
            // instead of falling to the discard arm and raising ArgumentOutOfRangeException.
            if (assetType == null)
            {
                throw new ArgumentNullException(nameof(assetType));
            }

            // Only Contact, BUS, Train and BusStop are mapped. Any other value, such as an integer
            // cast to the enum that names no listed member, throws ArgumentOutOfRangeException
            // carrying that value.
            return assetType switch
            {
                AssetTypeNorvazaResPartnerOdooEnum.Contact => AssetTypeResPartnerOdooEnum.Contact,
                AssetTypeNorvazaResPartnerOdooEnum.BUS => AssetTypeResPartnerOdooEnum.BUS,
                AssetTypeNorvazaResPartnerOdooEnum.Train => AssetTypeResPartnerOdooEnum.Train,
                AssetTypeNorvazaResPartnerOdooEnum.BusStop => AssetTypeResPartnerOdooEnum.BusStop,
                _ => throw new ArgumentOutOfRangeException(nameof(assetType), assetType, null)
            };
        }

        public static PatnerCategoryResPartnerOdooEnum? ToPatnerCategoryResPartnerOdooEnum(
            this PatnerCategoryNorvazaResPartnerOdooEnum? category)
        {
            // Returns null for a null category, since the result type is nullable too; the six
            // named members map across and any other value throws.
            return category switch
            {
                PatnerCategoryNorvazaResPartnerOdooEnum.BUS => PatnerCategoryResPartnerOdooEnum.BUS,
                PatnerCategoryNorvazaResPartnerOdooEnum.Vendor => PatnerCategoryResPartnerOdooEnum.Vendor,
                PatnerCategoryNorvazaResPartnerOdooEnum.Customer => PatnerCategoryResPartnerOdooEnum.Customer,
                PatnerCategoryNorvazaResPartnerOdooEnum.Employee => PatnerCategoryResPartnerOdooEnum.Employee,
                PatnerCategoryNorvazaResPartnerOdooEnum.User => PatnerCategoryResPartnerOdooEnum.User,
                PatnerCategoryNorvazaResPartnerOdooEnum.General => PatnerCategoryResPartnerOdooEnum.General,
                null => null,
                _ => throw new ArgumentOutOfRangeException(nameof(category), category, null)
            };
        }
        public static ContactStatusResPartnerOdooEnum ToContactStatusResPartnerOdooEnum(
            this ContactStatusNorvazaResPartnerOdooEnum? contactStatus)
        {
            // Same null guard as the asset type conversion: the result is non-nullable, so null
            // cannot be passed through.
            if (contactStatus == null)
            {
                throw new ArgumentNullException(nameof(contactStatus));
            }

            // Active, Maintenance, OutOfService, ToBeCommission and Commissioned each map to the
            // member of the same name.
            return contactStatus switch
            {
                ContactStatusNorvazaResPartnerOdooEnum.Active => ContactStatusResPartnerOdooEnum.Active,
                ContactStatusNorvazaResPartnerOdooEnum.Maintenance => ContactStatusResPartnerOdooEnum.Maintenance,
                ContactStatusNorvazaResPartnerOdooEnum.OutOfService => ContactStatusResPartnerOdooEnum.OutOfService,
                ContactStatusNorvazaResPartnerOdooEnum.ToBeCommission => ContactStatusResPartnerOdooEnum.ToBeCommission,
                ContactStatusNorvazaResPartnerOdooEnum.Commissioned => ContactStatusResPartnerOdooEnum.Commissioned,
                _ => throw new ArgumentOutOfRangeException(nameof(contactStatus), contactStatus, null)
            };
        }
    }
}
