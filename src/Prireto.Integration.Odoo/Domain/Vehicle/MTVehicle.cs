/*
 * Holds a vehicle as a contact record and converts it to and from the Odoo partner models. Two
 * constructors fill the shared fields from either a typed ResPartnerOdooModel or a
 * NorvazaResPartnerOdooModel. The second converts its raw asset type, category and contact state
 * through extension methods. ToOdooDictionaryModel builds a partial record holding only the
 * populated values, while ToOdooModel copies every mapped field into a full model. The lookup
 * display strings, the operator and location details and the child lists are not set by the
 * constructors or read by the conversion methods, so they keep their defaults unless assigned
 * directly. VehicleNo derives a number from the middle segment of Name.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Models.Contact;
using PortaCapena.OdooJsonRpcClient.Models;
using System.Collections.Concurrent;

namespace Prireto.Integration.Odoo.Domain.Vehicle;

public class MTVehicle
{
    #region read write

    /// <summary>
    /// Nullable values stay null when the source has none, and ToOdooDictionaryModel adds a
    /// nullable field only when it has a value.
    /// </summary>
    public long? CompanyId { get; set; }
    public bool? Active { get; set; }
    public long? CreateUid { get; set; }
    public long? Self { get; set; }
    public long? Title { get; set; }
    public long? WriteUid { get; set; }
    /// <summary>
    /// Unlike Category, AssetType and ContactState are not nullable; ToOdooModel copies them, but
    /// ToOdooDictionaryModel never adds them.
    /// </summary>
    public AssetTypeResPartnerOdooEnum AssetType { get; set; }
    public PatnerCategoryResPartnerOdooEnum? Category { get; set; }
    public long? ConcessionId { get; set; }
    public long? ConfigTypeId { get; set; }
    public ContactStatusResPartnerOdooEnum ContactState { get; set; }
    public long? ProductLinkId { get; set; }
    public long? VehicleTypeId { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? WriteDate { get; set; }
    public DateTime? LastUpdate { get; set; }
    /// <summary>
    /// Has no initializer, so it is null unless a constructor or caller sets it. Both constructors
    /// and ToOdooModel pass the array reference through, and ToOdooDictionaryModel leaves it out.
    /// </summary>
    public long[] CategoryId { get; set; }

    #endregion

    #region read-only

    /// <summary>
    /// Filled from the partner's ParentId, with 0 standing for no parent, and not written back by
    /// either conversion method. LocationId and CommissionDate are not set by the constructors.
    /// </summary>
    public long OperatorId { get; set; }
    public long LocationId { get; set; }
    public DateTime? CommissionDate { get; set; }

    #endregion

    #region string

    /// <summary>
    /// Holds the numeric record id as text. ToOdooModel parses it back with ToLong, and
    /// ToOdooDictionaryModel adds it as a string only when it is non-empty.
    /// </summary>
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Barcode { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string CompanyName { get; set; } = string.Empty;
    public string CountryCode { get; set; } = string.Empty;
    public string BrandType { get; set; } = string.Empty;
    public string LicensePlate { get; set; } = string.Empty;
    public string OperatorKey { get; set; } = string.Empty;
    public string OperatorName { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;

    /// <summary>
    /// Display text for the lookup ids above. It appears in ToString but is not set by the
    /// constructors or sent by either conversion method.
    /// </summary>
    public string AssetTypeStr { get; set; } = string.Empty;
    public string CategoryStr { get; set; } = string.Empty;
    public string Concession { get; set; } = string.Empty;
    public string ConfigurationType { get; set; } = string.Empty;
    public string VehicleType { get; set; } = string.Empty;
    /// <summary>
    /// Filled from XContactState's ToString, so with the typed constructor it holds the enum
    /// member's name.
    /// </summary>
    public string VehicleStatus { get; set; } = string.Empty;
    #endregion

    #region objects

    /// <summary>
    /// Get-only lists that start empty and are filled through Add; no constructor or conversion
    /// method reads or writes them.
    /// </summary>
    public IList<MTVehicleEquipment> Equipment { get; } = new List<MTVehicleEquipment>();
    public IList<MTMonitor> Monitors { get; } = new List<MTMonitor>();
    public IList<MTConnectedDevice> ConnectedDevices { get; } = new List<MTConnectedDevice>();
    public IList<MTProperty> Properties { get; } = new List<MTProperty>();

    #endregion

    #region constructor

    public MTVehicle()
    {
    }

    /// <summary>
    /// Maps a typed partner record: enum fields are copied directly and string fields go through
    /// OrEmpty.
    /// </summary>
    public MTVehicle(ResPartnerOdooModel odooModel)
    {
        Id = odooModel.Id.ToString();
        Name = odooModel.Name.OrEmpty();
        DisplayName = odooModel.DisplayName.OrEmpty();
        Barcode = odooModel.Barcode.OrEmpty();
        Comment = odooModel.Comment.OrEmpty();
        CompanyName = odooModel.CompanyName.OrEmpty();
        CountryCode = odooModel.CountryCode.OrEmpty();
        BrandType = odooModel.XBrandType.OrEmpty();
        LicensePlate = odooModel.XLicensePlate.OrEmpty();
        CompanyId = odooModel.CompanyId;
        Active = odooModel.Active;
        CreateUid = odooModel.CreateUid;
        Self = odooModel.Self;
        Title = odooModel.Title;
        WriteUid = odooModel.WriteUid;
        AssetType = odooModel.XAssetType;
        Category = odooModel.XCategory;
        ConcessionId = odooModel.XConcessionId;
        ConfigTypeId = odooModel.XConfigTypeId;
        ContactState = odooModel.XContactState;
        ProductLinkId = odooModel.XProductLinkId;
        VehicleTypeId = odooModel.XVehicleTypeId;
        CreateDate = odooModel.CreateDate;
        WriteDate = odooModel.WriteDate;
        LastUpdate = odooModel.LastUpdate;
        CategoryId = odooModel.CategoryId;
        // A missing parent becomes operator 0.
        OperatorId = odooModel.ParentId.GetValueOrDefault();
        VehicleStatus = odooModel.XContactState.ToString();
    }

    /// <summary>
    /// Maps the raw partner variant. Its ResPartnerId supplies Id and must be present; otherwise
    /// ArgumentNullException is thrown before any field is set.
    /// </summary>
    public MTVehicle(NorvazaResPartnerOdooModel odooModel)
    {
        if (odooModel.ResPartnerId == null)
        {
            throw new ArgumentNullException(nameof(odooModel.ResPartnerId));
        }

        Id = odooModel.ResPartnerId.Value.ToString();
        Name = odooModel.Name.OrEmpty();
        DisplayName = odooModel.DisplayName.OrEmpty();
        CompanyId = odooModel.CompanyId;
        Active = odooModel.Active;
        Barcode = odooModel.Barcode.OrEmpty();
        Comment = odooModel.Comment.OrEmpty();
        CompanyName = odooModel.CompanyName.OrEmpty();
        CountryCode = odooModel.CountryCode.OrEmpty();
        CreateUid = odooModel.CreateUid;
        Self = odooModel.Self;
        Title = odooModel.Title;
        WriteUid = odooModel.WriteUid;
        // The raw asset type, category and contact state are turned into the enums by extension
        // methods.
        AssetType = odooModel.XAssetType.ToAssetTypeResPartnerOdooEnum();
        BrandType = odooModel.XBrandType.OrEmpty();
        Category = odooModel.XCategory.ToPatnerCategoryResPartnerOdooEnum();
        ConcessionId = odooModel.XConcessionId;
        ConfigTypeId = odooModel.XConfigTypeId;
        ContactState = odooModel.XContactState.ToContactStatusResPartnerOdooEnum();
        LicensePlate = odooModel.XLicensePlate.OrEmpty();
        ProductLinkId = odooModel.XProductLinkId;
        VehicleTypeId = odooModel.XVehicleTypeId;
        CreateDate = odooModel.CreateDate;
        WriteDate = odooModel.WriteDate;
        LastUpdate = odooModel.LastUpdate;
        CategoryId = odooModel.CategoryId;
        OperatorId = odooModel.ParentId ?? 0;
        VehicleStatus = odooModel.XContactState.ToString().OrEmpty();
    }

    #endregion

    #region parse

    /// <summary>
    /// Builds a partial partner record for writes. A string is added only when non-empty and a
    /// nullable value only when it has a value, so blank or null fields are absent. AssetType,
    /// ContactState, WriteDate and CategoryId are never added. For example, Name "V-7-A" and
    /// CompanyId 3 with every other field blank yields entries for Name and CompanyId only.
    /// </summary>
    public OdooDictionaryModel<ResPartnerOdooModel> ToOdooDictionaryModel()
    {
        // The factory lambda sets WriteDate to the local DateTime.Now on the model it creates.
        OdooDictionaryModel<ResPartnerOdooModel> dictModel =
            OdooDictionaryModel.Create<ResPartnerOdooModel>(
                () => new() { WriteDate = DateTime.Now });

        if (!string.IsNullOrEmpty(Id))
        {
            // Id goes in as text, unlike the long that ToOdooModel produces.
            dictModel.Add(model => model.Id, Id);
        }

        if (!string.IsNullOrEmpty(Name))
        {
            dictModel.Add(model => model.Name, Name);
        }

        if (!string.IsNullOrEmpty(DisplayName))
        {
            dictModel.Add(model => model.DisplayName, DisplayName);
        }

        if (CompanyId.HasValue)
        {
            dictModel.Add(model => model.CompanyId, CompanyId);
        }

        if (Active.HasValue)
        {
            dictModel.Add(model => model.Active, Active);
        }

        if (!string.IsNullOrEmpty(Barcode))
        {
            dictModel.Add(model => model.Barcode, Barcode);
        }

        if (!string.IsNullOrEmpty(Comment))
        {
            dictModel.Add(model => model.Comment, Comment);
        }

        if (!string.IsNullOrEmpty(CompanyName))
        {
            dictModel.Add(model => model.CompanyName, CompanyName);
        }

        if (!string.IsNullOrEmpty(CountryCode))
        {
            dictModel.Add(model => model.CountryCode, CountryCode);
        }

        if (CreateUid.HasValue)
        {
            dictModel.Add(model => model.CreateUid, CreateUid);
        }

        if (Self.HasValue)
        {
            dictModel.Add(model => model.Self, Self);
        }

        if (Title.HasValue)
        {
            dictModel.Add(model => model.Title, Title);
        }

        if (WriteUid.HasValue)
        {
            dictModel.Add(model => model.WriteUid, WriteUid);
        }

        if (!string.IsNullOrEmpty(BrandType))
        {
            dictModel.Add(model => model.XBrandType, BrandType);
        }

        // Category is the only enum field added here, and only when it is set.
        if (Category.HasValue)
        {
            dictModel.Add(model => model.XCategory, Category);
        }
        if (ConcessionId.HasValue)
        {
            dictModel.Add(model => model.XConcessionId, ConcessionId);
        }
        if (ConfigTypeId.HasValue)
        {
            dictModel.Add(model => model.XConfigTypeId, ConfigTypeId);
        }
        if (!string.IsNullOrEmpty(LicensePlate))
        {
            dictModel.Add(model => model.XLicensePlate, LicensePlate);
        }
        if (ProductLinkId.HasValue)
        {
            dictModel.Add(model => model.XProductLinkId, ProductLinkId);
        }
        if (VehicleTypeId.HasValue)
        {
            dictModel.Add(model => model.XVehicleTypeId, VehicleTypeId);
        }
        if (CreateDate.HasValue)
        {
            dictModel.Add(model => model.CreateDate, CreateDate);
        }
        if (LastUpdate.HasValue)
        {
            dictModel.Add(model => model.LastUpdate, LastUpdate);
        }

        return dictModel;
    }

    /// <summary>
    /// Copies every mapped field into a full partner model, blank and null ones included.
    /// OperatorId, LocationId, the display strings and the lists have no counterpart here.
    /// </summary>
    public ResPartnerOdooModel ToOdooModel()
    {
        ResPartnerOdooModel model = new();

        model.Id = Id.ToLong();
        model.Name = Name;
        model.DisplayName = DisplayName;
        model.CompanyId = CompanyId;
        model.Active = Active;
        model.Barcode = Barcode;
        model.Comment = Comment;
        model.CompanyName = CompanyName;
        model.CountryCode = CountryCode;
        model.CreateUid = CreateUid;
        model.Self = Self;
        model.Title = Title;
        model.WriteUid = WriteUid;
        model.XAssetType = AssetType;
        model.XBrandType = BrandType;
        model.XCategory = Category;
        model.XConcessionId = ConcessionId;
        model.XConfigTypeId = ConfigTypeId;
        model.XContactState = ContactState;
        model.XLicensePlate = LicensePlate;
        model.XProductLinkId = ProductLinkId;
        model.XVehicleTypeId = VehicleTypeId;
        model.CreateDate = CreateDate;
        model.WriteDate = WriteDate;
        model.LastUpdate = LastUpdate;
        // The array reference is shared with the new model, not copied.
        model.CategoryId = CategoryId;

        return model;
    }

    #endregion

    #region extensions

    /// <summary>
    /// Lists the identity fields, the lookup ids and their display strings; a null id prints as
    /// empty text.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(DisplayName)}: {DisplayName}, " +
               $"{nameof(AssetTypeStr)}: {AssetTypeStr}, {nameof(BrandType)}: {BrandType}, " +
               $"{nameof(CategoryStr)}: {CategoryStr}, {nameof(ConcessionId)}: {ConcessionId}, " +
               $"{nameof(Concession)}: {Concession}, {nameof(ConfigTypeId)}: {ConfigTypeId}, " +
               $"{nameof(ConfigurationType)}: {ConfigurationType}, {nameof(LicensePlate)}: {LicensePlate}, " +
               $"{nameof(VehicleTypeId)}: {VehicleTypeId}, {nameof(VehicleType)}: {VehicleType}";
    }

    /// <summary>
    /// Recomputed on each read, and it throws when Name does not fit the pattern, so reading it can
    /// fail.
    /// </summary>
    public int VehicleNo => GetVehicleNo();

    /// <summary>
    /// Splits Name on "-" and needs exactly three parts whose middle part is an integer string.
    /// "BUS-42-N" gives BUS, 42 and N and returns 42, while "BUS-42" (two parts) or "BUS-4A-N"
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    private int GetVehicleNo()
    {
        IList<string> parts = Name.SplitByDelimiter("-");
        if (parts.Count == 3)
        {
            string strVehicleNo = parts[1];

            if (strVehicleNo.IsIntegerString())
            {
                // The fallback 0 passed to ToInteger is not reached in practice, because the check
                // above already requires an integer string.
                return strVehicleNo.ToInteger(0);
            }
        }

        throw new ArgumentOutOfRangeException("Vehicle.Name not correctly formatted. [" + Name + "]");
    }

    #endregion
}
