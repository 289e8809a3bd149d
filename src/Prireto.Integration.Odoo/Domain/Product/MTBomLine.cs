/*
 * Maps a bill-of-materials line between MrpBomLineOdooModel and a domain object, field for field.
 * The constructor copies every field in from the Odoo model, and ToOdooModel copies every field
 * back out. A round trip therefore returns the same values, except that the three string fields
 * pass through OrEmpty on the way in. Unlike MTBom, there is no partial dictionary output, so
 * ToOdooModel always carries every field, including zero ids and empty strings.
 */
using Prireto.Integration.Odoo.Models.Product;
using static Prireto.Common.Core.Extensions.StringExtensions;

namespace Prireto.Integration.Odoo.Domain.Product
{
    /// <summary>
    /// BomId, ProductId and ProductUomId are non-nullable and read 0 when never set. ChildBomId,
    /// ProductTmplId and the audit fields are nullable and stay null.
    /// </summary>
    public class MTBomLine
    {
        /// <summary>
        /// BoM
        /// </summary>
        public long BomId { get; set; }
        /// <summary>
        /// Sub-BoM for Line
        /// </summary>
        public long? ChildBomId { get; set; }
        /// <summary>
        /// Created on
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Created by User
        /// </summary>
        public long? CreateUid { get; set; }
        /// <summary>
        /// Display Name
        /// </summary>
        public string DisplayName { get; set; } = string.Empty;
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Last Updated on
        /// </summary>
        public DateTime? LastUpdate { get; set; }
        /// <summary>
        /// Product
        /// </summary>
        public long ProductId { get; set; }
        /// <summary>
        /// Quantity
        /// </summary>
        public double ProductQty { get; set; }
        /// <summary>
        /// Product Template
        /// </summary>
        public long? ProductTmplId { get; set; }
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
        /// Write Date
        /// </summary>
        public DateTime? WriteDate { get; set; }
        /// <summary>
        /// Last Updated by
        /// </summary>
        public long? WriteUid { get; set; }
        /// <summary>
        /// BoM notes (X_Studio_bom_notes)
        /// </summary>
        public string XStudioBomNotes { get; set; } = string.Empty;
        /// <summary>
        /// Reference Designators (X_Studio_reference_designators)
        /// </summary>
        public string XStudioReferenceDesignators { get; set; } = string.Empty;
        /// <summary>
        /// Version (X_Studio_version)
        /// </summary>
        public int? XStudioVersion { get; set; }

        /// <summary>
        /// Prints only four fields. A null ChildBomId prints as nothing, for example "ChildBomId: ,
        /// ".
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, " +
                    $"{nameof(BomId)}: {BomId}, " +
                    $"{nameof(ChildBomId)}: {ChildBomId}, " +
                    $"{nameof(DisplayName)}: {DisplayName}";
        }

        /// <summary>
        /// Leaves the three strings empty, the non-nullable ids at 0 and every nullable field null.
        /// </summary>
        public MTBomLine()
        {
        }

        public MTBomLine(MrpBomLineOdooModel odooModel)
        {
            BomId = odooModel.BomId;
            ChildBomId = odooModel.ChildBomId;
            CreateDate = odooModel.CreateDate;
            CreateUid = odooModel.CreateUid;
            // DisplayName goes through OrEmpty, like the two XStudio strings below, while all
            // other fields are copied directly.
            DisplayName = odooModel.DisplayName.OrEmpty();
            Id = odooModel.Id;
            LastUpdate = odooModel.LastUpdate;
            ProductId = odooModel.ProductId;
            ProductQty = odooModel.ProductQty;
            ProductTmplId = odooModel.ProductTmplId;
            ProductUomCategoryId = odooModel.ProductUomCategoryId;
            ProductUomId = odooModel.ProductUomId;
            Sequence = odooModel.Sequence;
            WriteDate = odooModel.WriteDate;
            WriteUid = odooModel.WriteUid;
            // XStudioBomNotes and XStudioReferenceDesignators go through OrEmpty. XStudioVersion
            // is copied as a plain nullable int.
            XStudioBomNotes = odooModel.XStudioBomNotes.OrEmpty();
            XStudioReferenceDesignators = odooModel.XStudioReferenceDesignators.OrEmpty();
            XStudioVersion = odooModel.XStudioVersion;
        }

        public MrpBomLineOdooModel ToOdooModel()
        {
            // Copies all eighteen fields unchanged. Empty strings are passed on as empty, and zero
            // ids are passed on as zero.
            return new MrpBomLineOdooModel
            {
                BomId = BomId,
                ChildBomId = ChildBomId,
                CreateDate = CreateDate,
                CreateUid = CreateUid,
                DisplayName = DisplayName,
                Id = Id,
                LastUpdate = LastUpdate,
                ProductId = ProductId,
                ProductQty = ProductQty,
                ProductTmplId = ProductTmplId,
                ProductUomCategoryId = ProductUomCategoryId,
                ProductUomId = ProductUomId,
                Sequence = Sequence,
                WriteDate = WriteDate,
                WriteUid = WriteUid,
                XStudioBomNotes = XStudioBomNotes,
                XStudioReferenceDesignators = XStudioReferenceDesignators,
                XStudioVersion = XStudioVersion,
            };
        }
    }
}
