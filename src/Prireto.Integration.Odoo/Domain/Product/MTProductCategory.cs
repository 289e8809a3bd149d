/*
 * Mirrors one product category between the integration and the Odoo category model: the
 * constructor copies each field in, and ToOdooModel copies them back out unchanged. The only
 * conversion is DoesConnect, which is a plain bool here but the nullable XDoesConnect on the Odoo
 * side.
 */
using System;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Domain.Product
{
    public class MTProductCategory
    {
        public long Id
        {
            get;
            set;
        }

        /// <summary>
        /// Has no initializer, unlike MTProduct's strings, so after the parameterless constructor
        /// DisplayName, CompleteName and ParentPath are null, and ToString prints them as empty
        /// text.
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        public string CompleteName
        {
            get;
            set;
        }

        public long? ParentId
        {
            get;
            set;
        }

        public string ParentPath
        {
            get;
            set;
        }

        public int? ProductCount
        {
            get;
            set;
        }

        /// <summary>
        /// A null XDoesConnect loads as false, and ToOdooModel then writes false back, so an unset
        /// flag does not stay null through a load and save.
        /// </summary>
        public bool DoesConnect
        {
            get;
            set;
        }

        public DateTime? CreateDate
        {
            get;
            set;
        }

        public long? CreateUid
        {
            get;
            set;
        }

        public DateTime? WriteDate
        {
            get;
            set;
        }

        public long? WriteUid
        {
            get;
            set;
        }

        public DateTime? LastUpdate
        {
            get;
            set;
        }
        
        public override string ToString()
        {
            return $"{nameof(CompleteName)}: {CompleteName}, {nameof(DisplayName)}: {DisplayName}, {nameof(Id)}: {Id}, {nameof(ParentId)}: {ParentId}, {nameof(ParentPath)}: {ParentPath}, {nameof(ProductCount)}: {ProductCount}, {nameof(DoesConnect)}: {DoesConnect}, {nameof(CreateDate)}: {CreateDate}, {nameof(CreateUid)}: {CreateUid}, {nameof(WriteDate)}: {WriteDate}, {nameof(WriteUid)}: {WriteUid}, {nameof(LastUpdate)}: {LastUpdate}";
        }
        
        /// <summary>
        /// Strings are copied as they are, without the OrEmpty step MTProduct uses, so null names
        /// and paths from Odoo stay null.
        /// </summary>
        public MTProductCategory(ProductCategoryOdooModel odooModel)
        {
            Id = odooModel.Id;
            DisplayName = odooModel.DisplayName;
            CompleteName = odooModel.CompleteName;
            ParentId = odooModel.ParentId;
            ParentPath = odooModel.ParentPath;
            ProductCount = odooModel.ProductCount;
            DoesConnect = odooModel.XDoesConnect.GetValueOrDefault();
            CreateDate = odooModel.CreateDate;
            CreateUid = odooModel.CreateUid;
            WriteDate = odooModel.WriteDate;
            WriteUid = odooModel.WriteUid;
            LastUpdate = odooModel.LastUpdate;
        }
        
        public ProductCategoryOdooModel ToOdooModel()
        {
            return new ProductCategoryOdooModel
            {
                Id = Id,
                DisplayName = DisplayName,
                CompleteName = CompleteName,
                ParentId = ParentId,
                ParentPath = ParentPath,
                ProductCount = ProductCount,
                XDoesConnect = DoesConnect,
                CreateDate = CreateDate,
                CreateUid = CreateUid,
                WriteDate = WriteDate,
                WriteUid = WriteUid,
                LastUpdate = LastUpdate
            };
        }
        
        /// <summary>
        /// Leaves every property at its type default: ids and dates null or 0, strings null, and
        /// DoesConnect false.
        /// </summary>
        public MTProductCategory(){}
    }
}
