/*
 * Configures the mapping from ResPartnerOdooModel to MTVehicle in the vehicle domain namespace. It
 * registers thirty-three columns, renaming the nine X-prefixed ones, and adds twelve properties
 * with no source column. It then selects thirteen members for ToString, drawn from both the
 * renamed columns and the additional properties.
 */
using Prireto.Integration.Odoo.Mappings.Base;
using Prireto.Integration.Odoo.Models.Contact;

namespace Prireto.Integration.Odoo.Mappings.Vehicle
{
    /// <summary>
    /// Class based mapping for MTVehicle
    /// Source: ResPartnerOdooModel
    /// </summary>
    public class MTVehicleMapping : ModelToDomainClassMapping
    {
        public MTVehicleMapping()
        {
            OdooModelClass = typeof(ResPartnerOdooModel);

            TargetClassName = "MTVehicle";

            TargetNamespace = "Prireto.Integration.Odoo.Domain.Vehicle";

            AddColumn("Active");
            AddColumn("Barcode");
            AddColumn("CategoryId");
            AddColumn("Comment");
            AddColumn("CompanyId");
            AddColumn("CompanyName");
            AddColumn("CountryCode");
            AddColumn("CreateDate");
            AddColumn("CreateUid");
            AddColumn("Date");
            AddColumn("DisplayName");
            AddColumn("DocumentCount");
            AddColumn("HasMessage");
            AddColumn("Id");
            AddColumn("LastUpdate");
            AddColumn("Name");
            AddColumn("Ref");
            AddColumn("Self");
            AddColumn("SlaIds");
            AddColumn("TicketCount");
            AddColumn("Title");
            AddColumn("UserId");
            AddColumn("WriteDate");
            AddColumn("WriteUid");
            // Each X-prefixed source column is mapped to its name without the prefix, for example
            // XLicensePlate to LicensePlate. These target names must not repeat any earlier target
            // name, ignoring case.
            AddColumn("XAssetType", "AssetType");
            AddColumn("XBrandType", "BrandType");
            AddColumn("XCategory", "Category");
            AddColumn("XConcessionId", "ConcessionId");
            AddColumn("XConfigTypeId", "ConfigTypeId");
            AddColumn("XContactState", "ContactState");
            AddColumn("XLicensePlate", "LicensePlate");
            AddColumn("XProductLinkId", "ProductLinkId");
            AddColumn("XVehicleTypeId", "VehicleTypeId");

            // OperatorId and LocationId are typed long and the rest default to string. LocationId
            // is only an additional property in this mapping, since no column uses that name.
            AddAdditionalProperty("OperatorId", "long");
            AddAdditionalProperty("OperatorKey");
            AddAdditionalProperty("OperatorName");
            AddAdditionalProperty("LocationId", "long");
            AddAdditionalProperty("Location");
            AddAdditionalProperty("AssetTypeStr");
            AddAdditionalProperty("CategoryStr");
            AddAdditionalProperty("Concession");
            AddAdditionalProperty("ConfigurationType");
            AddAdditionalProperty("VehicleType");
            // The two list properties carry initializer text that creates an empty list, while
            // every other additional property has an empty initializer.
            AddAdditionalProperty("Monitors", "IList<MTMonitor>", "new List<MTMonitor>()");
            AddAdditionalProperty("Properties", "IList<MTProperty>", "new List<MTProperty>()");

            // Entries are resolved against target names. BrandType matches the renamed XBrandType
            // column, and AssetTypeStr, CategoryStr and Concession match additional properties;
            // XBrandType itself would not be found and would throw.
            AddToStringColumn("Id");
            AddToStringColumn("Name");
            AddToStringColumn("DisplayName");
            AddToStringColumn("AssetTypeStr");
            AddToStringColumn("BrandType");
            AddToStringColumn("CategoryStr");
            AddToStringColumn("ConcessionId");
            AddToStringColumn("Concession");
            AddToStringColumn("ConfigTypeId");
            AddToStringColumn("ConfigurationType");
            AddToStringColumn("LicensePlate");
            AddToStringColumn("VehicleTypeId");
            AddToStringColumn("VehicleType");
        }
    }
}
