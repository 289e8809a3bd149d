/*
 * Holds one product record as the integration's own copy. It is built from either of two Odoo
 * client models and turned back into the Odoo product model for writes. The
 * ProductProductOdooModel constructor copies fields one to one. The NorvazaProductsOdooModel
 * constructor requires ResProductId as the Id, falls back to 0 for missing category and template
 * ids, and maps its two enum fields through private switch helpers. ToOdooModel copies every
 * property back unchanged, whereas ToOdooDictionaryModel emits only fields that carry a value, so
 * fields left at their defaults are not sent. String properties start as string.Empty and pass
 * through OrEmpty when loaded.
 */
using Prireto.Common.Core.Extensions;
using System;
using System.Linq.Expressions;
using Prireto.Integration.Odoo.Models.Product;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Domain.Product
{
    /// <summary>
    /// Mutable, with no checks in any setter; callers may change properties after construction, and
    /// ToOdooModel and ToOdooDictionaryModel read whatever values are present at call time.
    /// </summary>
    public class MTProduct
    {
        /// <summary>
        /// Zero or less counts as no id, and ToOdooDictionaryModel then leaves the Id key out. From
        /// a NorvazaProductsOdooModel it is taken from ResProductId, not from that model's own Id.
        /// </summary>
        public long Id {
            get;
            set;
        }

        public string Name {
            get;
            set;
        } = string.Empty;

        public string DisplayName {
            get;
            set;
        } = string.Empty;

        public long? CompanyId {
            get;
            set;
        }

        public long? LocationId {
            get;
            set;
        }

        public bool? Active {
            get;
            set;
        }

        public string Barcode {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Filled only by the ProductProductOdooModel constructor and copied back only by
        /// ToOdooModel; ToOdooDictionaryModel never adds it.
        /// </summary>
        public int? BomCount {
            get;
            set;
        }

        public bool? CanImage1024BeZoomed {
            get;
            set;
        }

        public bool? CanImageVariant1024BeZoomed {
            get;
            set;
        }

        /// <summary>
        /// Not nullable, so 0 stands for no category. The Norvaza constructor turns a null CategId
        /// into 0, and ToOdooDictionaryModel then omits the field because it only writes values
        /// above 0.
        /// </summary>
        public long CategId {
            get;
            set;
        }

        public string Code {
            get;
            set;
        } = string.Empty;

        public string DefaultCode {
            get;
            set;
        } = string.Empty;

        public string Description {
            get;
            set;
        } = string.Empty;

        public string DescriptionPurchase {
            get;
            set;
        } = string.Empty;

        public string DescriptionSale {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Not nullable. ToOdooDictionaryModel skips it when it equals the enum's default value, so
        /// that member reaches Odoo only through ToOdooModel.
        /// </summary>
        public ProductTypeProductProductOdooEnum DetailedType {
            get;
            set;
        }

        public int? EcoCount {
            get;
            set;
        }

        public string Image1024 {
            get;
            set;
        } = string.Empty;

        public string Image128 {
            get;
            set;
        } = string.Empty;

        public string Image1920 {
            get;
            set;
        } = string.Empty;

        public string Image256 {
            get;
            set;
        } = string.Empty;

        public string Image512 {
            get;
            set;
        } = string.Empty;

        public string ImageVariant1024 {
            get;
            set;
        } = string.Empty;

        public string ImageVariant128 {
            get;
            set;
        } = string.Empty;

        public string ImageVariant1920 {
            get;
            set;
        } = string.Empty;

        public string ImageVariant256 {
            get;
            set;
        } = string.Empty;

        public string ImageVariant512 {
            get;
            set;
        } = string.Empty;

        public string PartnerRef {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Same rule as CategId: a missing template id from the Norvaza model becomes 0, and 0 is
        /// left out of the dictionary.
        /// </summary>
        public long ProductTmplId {
            get;
            set;
        }

        public string ProductTooltip {
            get;
            set;
        } = string.Empty;

        public int? ProductVariantCount {
            get;
            set;
        }

        /// <summary>
        /// Set only from ProductProductOdooModel; after the Norvaza or parameterless constructor it
        /// stays null and is skipped by ToOdooDictionaryModel.
        /// </summary>
        public double? QtyAvailable {
            get;
            set;
        }

        public int? Sequence {
            get;
            set;
        }

        /// <summary>
        /// Nullable here, but the Norvaza constructor never leaves it null, because its mapping
        /// turns a null source into StorableProduct.
        /// </summary>
        public TypeProductProductOdooEnum? Type {
            get;
            set;
        }

        public int? Version {
            get;
            set;
        }

        public long? WriteUid {
            get;
            set;
        }

        public bool? XObsolete {
            get;
            set;
        }

        public DateTime? CreateDate {
            get;
            set;
        }

        /// <summary>
        /// ToOdooDictionaryModel never copies this property; the dictionary's write date comes from
        /// the factory expression in that method instead.
        /// </summary>
        public DateTime? WriteDate {
            get;
            set;
        }

        public DateTime? LastUpdate {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, so it is null after the parameterless or Norvaza constructor. It is
        /// copied only by ToOdooModel, never into the dictionary.
        /// </summary>
        public long[] BomIds {
            get;
            set;
        }

        /// <summary>
        /// Shows nine identifying fields and leaves out images and descriptions. A null nullable
        /// value prints as empty text, for example "CompanyId: , ".
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(DisplayName)}: {DisplayName}, {nameof(DefaultCode)}: {DefaultCode}, {nameof(CompanyId)}: {CompanyId}, {nameof(LocationId)}: {LocationId}, {nameof(Active)}: {Active}, {nameof(ProductTmplId)}: {ProductTmplId}, {nameof(Barcode)}: {Barcode}";
        }

        /// <summary>
        /// Copies each field directly, with strings passed through OrEmpty to match the
        /// string.Empty initializers. BomIds takes the source array reference itself, so both
        /// objects share one array.
        /// </summary>
        public MTProduct(ProductProductOdooModel odooModel)
        {
            Id = odooModel.Id;
            Name = odooModel.Name.OrEmpty();
            DisplayName = odooModel.DisplayName.OrEmpty();
            CompanyId = odooModel.CompanyId;
            LocationId = odooModel.LocationId;
            Active = odooModel.Active;
            Barcode = odooModel.Barcode.OrEmpty();
            BomCount = odooModel.BomCount;
            CanImage1024BeZoomed = odooModel.CanImage1024BeZoomed;
            CanImageVariant1024BeZoomed = odooModel.CanImageVariant1024BeZoomed;
            CategId = odooModel.CategId;
            Code = odooModel.Code.OrEmpty();
            DefaultCode = odooModel.DefaultCode.OrEmpty();
            Description = odooModel.Description.OrEmpty();
            DescriptionPurchase = odooModel.DescriptionPurchase.OrEmpty();
            DescriptionSale = odooModel.DescriptionSale.OrEmpty();
            DetailedType = odooModel.DetailedType;
            EcoCount = odooModel.EcoCount;
            Image1024 = odooModel.Image1024.OrEmpty();
            Image128 = odooModel.Image128.OrEmpty();
            Image1920 = odooModel.Image1920.OrEmpty();
            Image256 = odooModel.Image256.OrEmpty();
            Image512 = odooModel.Image512.OrEmpty();
            ImageVariant1024 = odooModel.ImageVariant1024.OrEmpty();
            ImageVariant128 = odooModel.ImageVariant128.OrEmpty();
            ImageVariant1920 = odooModel.ImageVariant1920.OrEmpty();
            ImageVariant256 = odooModel.ImageVariant256.OrEmpty();
            ImageVariant512 = odooModel.ImageVariant512.OrEmpty();
            PartnerRef = odooModel.PartnerRef.OrEmpty();
            ProductTmplId = odooModel.ProductTmplId;
            ProductTooltip = odooModel.ProductTooltip.OrEmpty();
            ProductVariantCount = odooModel.ProductVariantCount;
            QtyAvailable = odooModel.QtyAvailable;
            Sequence = odooModel.Sequence;
            Type = odooModel.Type;
            Version = odooModel.Version;
            WriteUid = odooModel.WriteUid;
            XObsolete = odooModel.XObsolete;
            CreateDate = odooModel.CreateDate;
            WriteDate = odooModel.WriteDate;
            LastUpdate = odooModel.LastUpdate;
            BomIds = odooModel.BomIds;
        }
        
        /// <summary>
        /// Checks ResProductId before any field is set; when it is missing, this throws
        /// ArgumentNullException naming ResProductId. BomCount, EcoCount, QtyAvailable, Sequence
        /// and BomIds are not read from this model and keep their null defaults.
        /// </summary>
        public MTProduct(NorvazaProductsOdooModel odooModel)
        {
            if (!odooModel.ResProductId.HasValue)
            {
                throw new ArgumentNullException(nameof(NorvazaProductsOdooModel.ResProductId));
            }

            Id = odooModel.ResProductId.Value;
            Name = odooModel.Name.OrEmpty();
            DisplayName = odooModel.DisplayName.OrEmpty();
            CompanyId = odooModel.CompanyId;
            LocationId = odooModel.LocationId;
            Active = odooModel.Active;
            Barcode = odooModel.Barcode.OrEmpty();
            CategId = odooModel.CategId.GetValueOrDefault();
            Code = odooModel.Code.OrEmpty();
            DefaultCode = odooModel.DefaultCode.OrEmpty();
            Description = odooModel.Description.OrEmpty();
            DescriptionPurchase = odooModel.DescriptionPurchase.OrEmpty();
            DescriptionSale = odooModel.DescriptionSale.OrEmpty();
            // Both enum fields go through the switch helpers below, so a null source value becomes
            // StorableProduct rather than staying unset.
            DetailedType = ToProductTypeProductProductOdooEnum(odooModel.DetailedType);
            Image1024 = odooModel.Image1024.OrEmpty();
            Image128 = odooModel.Image128.OrEmpty();
            Image1920 = odooModel.Image1920.OrEmpty();
            Image256 = odooModel.Image256.OrEmpty();
            Image512 = odooModel.Image512.OrEmpty();
            ImageVariant1024 = odooModel.ImageVariant1024.OrEmpty();
            ImageVariant128 = odooModel.ImageVariant128.OrEmpty();
            ImageVariant1920 = odooModel.ImageVariant1920.OrEmpty();
            ImageVariant256 = odooModel.ImageVariant256.OrEmpty();
            ImageVariant512 = odooModel.ImageVariant512.OrEmpty();
            PartnerRef = odooModel.PartnerRef.OrEmpty();
            ProductTmplId = odooModel.ProductTmplId.GetValueOrDefault();
            ProductTooltip = odooModel.ProductTooltip.OrEmpty();
            ProductVariantCount = odooModel.ProductVariantCount;
            Type = ToTypeProductProductOdooEnum(odooModel.Type);
            Version = odooModel.Version;
            WriteUid = odooModel.WriteUid;
            XObsolete = odooModel.XObsolete;
            CreateDate = odooModel.CreateDate;
            WriteDate = odooModel.WriteDate;
            LastUpdate = odooModel.LastUpdate;
        }

        /// <summary>
        /// Maps the three Norvaza type members to the product members of the same name and treats
        /// null as StorableProduct, so the result is never null. Any other value, such as an
        /// undefined number cast to the enum, throws ArgumentOutOfRangeException and aborts the
        /// constructor.
        /// </summary>
        private TypeProductProductOdooEnum? ToTypeProductProductOdooEnum(TypeNorvazaProductsOdooEnum? odooModelType)
        {
            return odooModelType switch
            {
                TypeNorvazaProductsOdooEnum.Consumable => TypeProductProductOdooEnum.Consumable,
                TypeNorvazaProductsOdooEnum.Service => TypeProductProductOdooEnum.Service,
                TypeNorvazaProductsOdooEnum.StorableProduct => TypeProductProductOdooEnum.StorableProduct,
                null => TypeProductProductOdooEnum.StorableProduct,
                _ => throw new ArgumentOutOfRangeException(nameof(odooModelType), odooModelType, null)
            };
        }

        /// <summary>
        /// Same rule as ToTypeProductProductOdooEnum, applied to the detailed type: null gives
        /// StorableProduct, and an unknown member throws ArgumentOutOfRangeException.
        /// </summary>
        private ProductTypeProductProductOdooEnum ToProductTypeProductProductOdooEnum(ProductTypeNorvazaProductsOdooEnum? odooModelDetailedType)
        {
            return odooModelDetailedType switch
            {
                ProductTypeNorvazaProductsOdooEnum.Consumable => ProductTypeProductProductOdooEnum.Consumable,
                ProductTypeNorvazaProductsOdooEnum.Service => ProductTypeProductProductOdooEnum.Service,
                ProductTypeNorvazaProductsOdooEnum.StorableProduct => ProductTypeProductProductOdooEnum.StorableProduct,
                null => ProductTypeProductProductOdooEnum.StorableProduct,
                _ => throw new ArgumentOutOfRangeException(nameof(odooModelDetailedType), odooModelDetailedType, null)
            };
        }

        /// <summary>
        /// Builds a sparse field dictionary, adding each field only when it is set. Strings count
        /// as set when non-empty, nullables when they have a value, Id, CategId and ProductTmplId
        /// when above 0, and DetailedType when not its default. Example: Id 0, Name "Bolt", CategId
        /// 5 and all else at defaults yields the factory's write date, Name and CategId only.
        /// BomCount, BomIds and the WriteDate property are never added.
        /// </summary>
        public OdooDictionaryModel<ProductProductOdooModel> ToOdooDictionaryModel()
        {
            // The expression passed to Create sets WriteDate to DateTime.Now, the local time at
            // this call, independent of this object's WriteDate property.
            var result = OdooDictionaryModel.Create<ProductProductOdooModel>(() => 
                new ProductProductOdooModel { WriteDate = DateTime.Now });

            if (Id > 0)
            {
                result.Add(x => x.Id, Id);
            }
            if (!string.IsNullOrEmpty(Name))
            {
                result.Add(x => x.Name, Name);
            }
            if (!string.IsNullOrEmpty(DisplayName))
            {
                result.Add(x => x.DisplayName, DisplayName);
            }
            if (CompanyId.HasValue)
            {
                result.Add(x => x.CompanyId, CompanyId);
            }
            if (LocationId.HasValue)
            {
                result.Add(x => x.LocationId, LocationId);
            }
            if (Active.HasValue)
            {
                result.Add(x => x.Active, Active);
            }
            if (!string.IsNullOrEmpty(Barcode))
            {
                result.Add(x => x.Barcode, Barcode);
            }
            if (CanImage1024BeZoomed.HasValue)
            {
                result.Add(x => x.CanImage1024BeZoomed, CanImage1024BeZoomed);
            }
            if (CanImageVariant1024BeZoomed.HasValue)
            {
                result.Add(x => x.CanImageVariant1024BeZoomed, CanImageVariant1024BeZoomed);
            }
            if (CategId > 0)
            {
                result.Add(x => x.CategId, CategId);
            }
            if (!string.IsNullOrEmpty(Code))
            {
                result.Add(x => x.Code, Code);
            }
            if (!string.IsNullOrEmpty(DefaultCode))
            {
                result.Add(x => x.DefaultCode, DefaultCode);
            }
            if (!string.IsNullOrEmpty(Description))
            {
                result.Add(x => x.Description, Description);
            }
            if (!string.IsNullOrEmpty(DescriptionPurchase))
            {
                result.Add(x => x.DescriptionPurchase, DescriptionPurchase);
            }
            if (!string.IsNullOrEmpty(DescriptionSale))
            {
                result.Add(x => x.DescriptionSale, DescriptionSale);
            }
            // Compares against the enum's zero value, so a DetailedType whose underlying value is
            // 0 is omitted exactly like an unset field.
            if (DetailedType != default)
            {
                result.Add(x => x.DetailedType, DetailedType);
            }
            if (EcoCount.HasValue)
            {
                result.Add(x => x.EcoCount, EcoCount);
            }
            if (!string.IsNullOrEmpty(Image1024))
            {
                result.Add(x => x.Image1024, Image1024);
            }
            if (!string.IsNullOrEmpty(Image128))
            {
                result.Add(x => x.Image128, Image128);
            }
            if (!string.IsNullOrEmpty(Image1920))
            {
                result.Add(x => x.Image1920, Image1920);
            }
            if (!string.IsNullOrEmpty(Image256))
            {
                result.Add(x => x.Image256, Image256);
            }
            if (!string.IsNullOrEmpty(Image512))
            {
                result.Add(x => x.Image512, Image512);
            }
            if (!string.IsNullOrEmpty(ImageVariant1024))
            {
                result.Add(x => x.ImageVariant1024, ImageVariant1024);
            }
            if (!string.IsNullOrEmpty(ImageVariant128))
            {
                result.Add(x => x.ImageVariant128, ImageVariant128);
            }
            if (!string.IsNullOrEmpty(ImageVariant1920))
            {
                result.Add(x => x.ImageVariant1920, ImageVariant1920);
            }
            if (!string.IsNullOrEmpty(ImageVariant256))
            {
                result.Add(x => x.ImageVariant256, ImageVariant256);
            }
            if (!string.IsNullOrEmpty(ImageVariant512))
            {
                result.Add(x => x.ImageVariant512, ImageVariant512);
            }
            if (!string.IsNullOrEmpty(PartnerRef))
            {
                result.Add(x => x.PartnerRef, PartnerRef);
            }
            if (ProductTmplId > 0)
            {
                result.Add(x => x.ProductTmplId, ProductTmplId);
            }
            if (!string.IsNullOrEmpty(ProductTooltip))
            {
                result.Add(x => x.ProductTooltip, ProductTooltip);
            }
            if (ProductVariantCount.HasValue)
            {
                result.Add(x => x.ProductVariantCount, ProductVariantCount);
            }
            if (QtyAvailable.HasValue)
            {
                result.Add(x => x.QtyAvailable, QtyAvailable);
            }
            if (Sequence.HasValue)
            {
                result.Add(x => x.Sequence, Sequence);
            }
            if (Type.HasValue)
            {
                result.Add(x => x.Type, Type);
            }
            if (Version.HasValue)
            {
                result.Add(x => x.Version, Version);
            }
            if (WriteUid.HasValue)
            {
                result.Add(x => x.WriteUid, WriteUid);
            }
            if (XObsolete.HasValue)
            {
                result.Add(x => x.XObsolete, XObsolete);
            }
            if (CreateDate.HasValue)
            {
                result.Add(x => x.CreateDate, CreateDate);
            }
            if (LastUpdate.HasValue)
            {
                result.Add(x => x.LastUpdate, LastUpdate);
            }

            return result;
        }

        /// <summary>
        /// Copies every property without filtering, so empty strings, zero ids, nulls, WriteDate
        /// and BomIds are all set as they stand. Use ToOdooDictionaryModel when only fields that
        /// carry a value should reach Odoo.
        /// </summary>
        public ProductProductOdooModel ToOdooModel()
        {
            return new ProductProductOdooModel{
                Id = Id,
                Name = Name,
                DisplayName = DisplayName,
                CompanyId = CompanyId,
                LocationId = LocationId,
                Active = Active,
                Barcode = Barcode,
                BomCount = BomCount,
                CanImage1024BeZoomed = CanImage1024BeZoomed,
                CanImageVariant1024BeZoomed = CanImageVariant1024BeZoomed,
                CategId = CategId,
                Code = Code,
                DefaultCode = DefaultCode,
                Description = Description,
                DescriptionPurchase = DescriptionPurchase,
                DescriptionSale = DescriptionSale,
                DetailedType = DetailedType,
                EcoCount = EcoCount,
                Image1024=Image1024,
                Image128=Image128,
                Image1920=Image1920,
                Image256=Image256,
                Image512=Image512,
                ImageVariant1024=ImageVariant1024,
                ImageVariant128=ImageVariant128,
                ImageVariant1920=ImageVariant1920,
                ImageVariant256=ImageVariant256,
                ImageVariant512=ImageVariant512,
                PartnerRef=PartnerRef,
                ProductTmplId=ProductTmplId,
                ProductTooltip=ProductTooltip,
                ProductVariantCount=ProductVariantCount,
                QtyAvailable=QtyAvailable,
                Sequence=Sequence,
                Type=Type,
                Version = Version,
                WriteUid=WriteUid,
                XObsolete=XObsolete,
                CreateDate=CreateDate,
                WriteDate=WriteDate,
                LastUpdate=LastUpdate,
                BomIds=BomIds
            };
        }

        /// <summary>
        /// Leaves strings at string.Empty, nullables and BomIds at null, ids at 0 and DetailedType
        /// at its default, all of which ToOdooDictionaryModel skips.
        /// </summary>
        public MTProduct()
        {
        }
    }
}
