/*
 * Maps a bill-of-materials record between the Odoo model MrpBomOdooModel and a domain object with
 * the same fields. Data comes in through the constructor, which copies every field from an Odoo
 * model. It goes back out by one of two routes: ToOdooModel builds a full model carrying every
 * field, while ToOdooDictionaryModel builds a dictionary holding only the fields that pass a
 * per-field "has a value" test. No state is shared between instances, and the methods can run in
 * any order because each one reads only the current property values.
 */
using Prireto.Integration.Odoo.Models.Product;
using PortaCapena.OdooJsonRpcClient.Models;
using static Prireto.Common.Core.Extensions.StringExtensions;

namespace Prireto.Integration.Odoo.Domain.Product
{
    /// <summary>
    /// Property types follow the Odoo model. ProductQty, ProductTmplId, ProductUomId, Consumption
    /// and Type are non-nullable, so they have no null "unset" state, and ToOdooDictionaryModel
    /// treats zero or the enum default as unset for them.
    /// </summary>
    public class MTBom
    {
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Display Name
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;
        /// <summary>
        /// Company
        /// </summary>
        public long? CompanyId { get; set; }
        /// <summary>
        /// Product
        /// </summary>
        public long? ProductId { get; set; }
        /// <summary>
        /// Active
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// Reference
        /// </summary>
        public string Code { get; set; } = string.Empty;
        /// <summary>
        /// Consumption
        /// </summary>
        public FlexibleConsumptionMrpBomOdooEnum Consumption { get; set; }
        /// <summary>
        /// Created by User
        /// </summary>
        public long? CreateUid { get; set; }
        /// <summary>
        /// EC Count
        /// </summary>
        public int? EcoCount { get; set; }
        /// <summary>
        /// Previous Version ID
        /// </summary>
        public long? PreviousBomId { get; set; }
        /// <summary>
        /// Quantity
        /// </summary>
        public double ProductQty { get; set; }
        /// <summary>
        /// Product Template
        /// </summary>
        public long ProductTmplId { get; set; }
        /// <summary>
        /// Unit of Measure Category
        /// </summary>
        public long? ProductUomCategoryId { get; set; }
        /// <summary>
        /// Unit of Measure
        /// </summary>
        public long ProductUomId { get; set; }
        /// <summary>
        /// Sequence
        /// </summary>
        public int? Sequence { get; set; }
        /// <summary>
        /// Status Details
        /// </summary>
        public StatusDetailsMrpBomOdooEnum? StatusDetails { get; set; }
        /// <summary>
        /// BoM Type
        /// </summary>
        public BomTypeMrpBomOdooEnum Type { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        public int? Version { get; set; }
        /// <summary>
        /// Last Updated by
        /// </summary>
        public long? WriteUid { get; set; }
        /// <summary>
        /// Created on
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Last Updated on
        /// </summary>
        public DateTime? WriteDate { get; set; }
        /// <summary>
        /// Last Modified on
        /// </summary>
        public DateTime? LastUpdate { get; set; }

        /// <summary>
        /// Prints eight of the fields. A null nullable prints as nothing, so a BoM with no company
        /// shows "CompanyId: , ".
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, " +
                $"{nameof(DisplayName)}: {DisplayName}, " +
                $"{nameof(CompanyId)}: {CompanyId}, " +
                $"{nameof(ProductId)}: {ProductId}, " +
                $"{nameof(Active)}: {Active}, " +
                $"{nameof(Code)}: {Code}, " +
                $"{nameof(Type)}: {Type}, " +
                $"{nameof(Version)}: {Version}";
        }

        /// <summary>
        /// Leaves strings empty, numbers at zero, nullables null and enums at their default. With
        /// those values every test in ToOdooDictionaryModel fails and no field is added.
        /// </summary>
        public MTBom()
        {
        }

        public MTBom(MrpBomOdooModel odooModel)
        {
            this.Id = odooModel.Id;
            // DisplayName and Code go through OrEmpty, while every other field is assigned
            // directly from the Odoo model.
            this.DisplayName = odooModel.DisplayName.OrEmpty();
            this.CompanyId = odooModel.CompanyId;
            this.ProductId = odooModel.ProductId;
            this.Active = odooModel.Active;
            this.Code = odooModel.Code.OrEmpty();
            this.Consumption = odooModel.Consumption;
            this.CreateUid = odooModel.CreateUid;
            this.EcoCount = odooModel.EcoCount;
            this.PreviousBomId = odooModel.PreviousBomId;
            this.ProductQty = odooModel.ProductQty;
            this.ProductTmplId = odooModel.ProductTmplId;
            this.ProductUomCategoryId = odooModel.ProductUomCategoryId;
            this.ProductUomId = odooModel.ProductUomId;
            this.Sequence = odooModel.Sequence;
            this.StatusDetails = odooModel.StatusDetails;
            this.Type = odooModel.Type;
            this.Version = odooModel.Version;
            this.WriteUid = odooModel.WriteUid;
            this.CreateDate = odooModel.CreateDate;
            this.WriteDate = odooModel.WriteDate;
            this.LastUpdate = odooModel.LastUpdate;
        }

        public OdooDictionaryModel<MrpBomOdooModel> ToOdooDictionaryModel()
        {
            // There is no Add step for WriteDate anywhere in this method, so this instance's
            // WriteDate is never copied into the dictionary. The only WriteDate here is the
            // DateTime.Now inside the factory lambda.
            var result = OdooDictionaryModel.Create(() => new MrpBomOdooModel { WriteDate = DateTime.Now });
            // Id is added only when it is positive, so an Id of 0 leaves the Id out.
            if (Id > 0)
                result.Add(x => x.Id, Id);

            if (!string.IsNullOrEmpty(DisplayName))
                result.Add(x => x.DisplayName, DisplayName);

            // Nullable ids are tested with HasValue rather than > 0. A CompanyId of null is
            // skipped, but a CompanyId of 0 is still added.
            if (CompanyId.HasValue)
                result.Add(x => x.CompanyId, CompanyId);

            if (ProductId.HasValue)
                result.Add(x => x.ProductId, ProductId);

            // Active is tested with HasValue, so false is sent as well as true, and only null is
            // left out.
            if (Active.HasValue)
                result.Add(x => x.Active, Active);

            if (!string.IsNullOrEmpty(Code))
                result.Add(x => x.Code, Code);

            // An enum equal to its default (the zero value) is left out. That zero member
            // therefore cannot be written through this dictionary.
            if (Consumption != default)
                result.Add(x => x.Consumption, Consumption);

            if (CreateUid.HasValue)
                result.Add(x => x.CreateUid, CreateUid);

            if (EcoCount.HasValue)
                result.Add(x => x.EcoCount, EcoCount);

            if (PreviousBomId.HasValue)
                result.Add(x => x.PreviousBomId, PreviousBomId);

            // Quantity must be strictly positive: 2.5 is added, while 0 or -1 is left out.
            if (ProductQty > 0)
                result.Add(x => x.ProductQty, ProductQty);

            if (ProductTmplId > 0)
                result.Add(x => x.ProductTmplId, ProductTmplId);

            if (ProductUomCategoryId.HasValue)
                result.Add(x => x.ProductUomCategoryId, ProductUomCategoryId);

            if (ProductUomId > 0)
                result.Add(x => x.ProductUomId, ProductUomId);

            if (Sequence.HasValue)
                result.Add(x => x.Sequence, Sequence);

            if (StatusDetails.HasValue)
                result.Add(x => x.StatusDetails, StatusDetails);

            if (Type != default)
                result.Add(x => x.Type, Type);

            if (Version.HasValue)
                result.Add(x => x.Version, Version);

            if (WriteUid.HasValue)
                result.Add(x => x.WriteUid, WriteUid);

            if (CreateDate.HasValue)
                result.Add(x => x.CreateDate, CreateDate);

            if (LastUpdate.HasValue)
                result.Add(x => x.LastUpdate, LastUpdate);

            return result;
        }

        public MrpBomOdooModel ToOdooModel()
        {
            // Unlike the dictionary, this copies every field with no filtering. That includes a
            // zero Id, empty strings and this instance's WriteDate.
            return new MrpBomOdooModel
            {
                Id = this.Id,
                DisplayName = this.DisplayName,
                CompanyId = this.CompanyId,
                ProductId = this.ProductId,
                Active = this.Active,
                Code = this.Code,
                Consumption = this.Consumption,
                CreateUid = this.CreateUid,
                EcoCount = this.EcoCount,
                PreviousBomId = this.PreviousBomId,
                ProductQty = this.ProductQty,
                ProductTmplId = this.ProductTmplId,
                ProductUomCategoryId = this.ProductUomCategoryId,
                ProductUomId = this.ProductUomId,
                Sequence = this.Sequence,
                StatusDetails = this.StatusDetails,
                Type = this.Type,
                Version = this.Version,
                WriteUid = this.WriteUid,
                CreateDate = this.CreateDate,
                WriteDate = this.WriteDate,
                LastUpdate = this.LastUpdate
            };
        }
    }
}
