/*
 * Holds one Odoo repair order in domain form and converts it both ways. The constructor copies a
 * RepairOrderOdooModel field by field, and ToOdooModel copies every field back.
 * ToOdooDictionaryModel builds a sparse field dictionary that holds only values that look set:
 * positive ids and quantities, non-null nullables and non-empty text. Lines starts empty, and none
 * of these conversions fills or reads it.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.WorkFlow;
using PortaCapena.OdooJsonRpcClient.Models;
using System.Linq.Expressions;

namespace Prireto.Integration.Odoo.Domain.WorkFlow
{
    public class MTRepairOrder
    {
        // Attributes
        public long CompanyId { get; set; }
        public DateTime? CreateDate { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public long Id { get; set; }
        public string InternalNotes { get; set; }
        public DateTime? LastUpdate { get; set; }
        public long LocationId { get; set; }
        public long? LotId { get; set; }
        public long? MoveId { get; set; }
        public string Name { get; set; }
        public long? PartnerId { get; set; }
        public long? PartnerInvoiceId { get; set; }
        public long? PricelistId { get; set; }
        public long ProductId { get; set; }
        public double ProductQty { get; set; }
        public long ProductUom { get; set; }
        public long? ProductUomCategoryId { get; set; }
        public DateTime? ScheduleDate { get; set; }
        /// <summary>
        /// State is nullable and stays null when the Odoo record has none; ToOdooDictionaryModel
        /// then leaves it out.
        /// </summary>
        public StatusRepairOrderOdooEnum? State { get; set; }
        public long? TicketId { get; set; }
        public DateTime? WriteDate { get; set; }
        public override string ToString() =>
            $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(DisplayName)}: {DisplayName}, {nameof(Description)}: {Description}, {nameof(CompanyId)}: {CompanyId}";
        // Children
        public IList<MTRepairLine> Lines { get; } = new List<MTRepairLine>();
        // Constructors
        public MTRepairOrder()
        {
        }
        public MTRepairOrder(
            RepairOrderOdooModel odooModel)
        {
            CompanyId = odooModel.CompanyId;
            CreateDate = odooModel.CreateDate;
            // Text fields go through OrEmpty, while ids, dates, the quantity and State are copied
            // as they are.
            Description = odooModel.Description.OrEmpty();
            DisplayName = odooModel.DisplayName.OrEmpty();
            Id = odooModel.Id;
            InternalNotes = odooModel.InternalNotes.OrEmpty();
            LastUpdate = odooModel.LastUpdate;
            LocationId = odooModel.LocationId;
            LotId = odooModel.LotId;
            MoveId = odooModel.MoveId;
            Name = odooModel.Name.OrEmpty();
            PartnerId = odooModel.PartnerId;
            PartnerInvoiceId = odooModel.PartnerInvoiceId;
            PricelistId = odooModel.PricelistId;
            ProductId = odooModel.ProductId;
            ProductQty = odooModel.ProductQty;
            ProductUom = odooModel.ProductUom;
            ProductUomCategoryId = odooModel.ProductUomCategoryId;
            ScheduleDate = odooModel.ScheduleDate;
            State = odooModel.State;
            TicketId = odooModel.TicketId;
            WriteDate = odooModel.WriteDate;
        }
        // Methods
        public OdooDictionaryModel<RepairOrderOdooModel> ToOdooDictionaryModel()
        {
            // The initializer passed to Create sets WriteDate to the local DateTime.Now at the
            // time of the call. This object's own WriteDate is never added below, so the write
            // date offered is the moment of conversion, not the stored one.
            var dictionary = OdooDictionaryModel.Create<RepairOrderOdooModel>(() => new RepairOrderOdooModel
            {
                WriteDate = DateTime.Now
            });
            
            // Required ids are added only when they are above zero, so an unsaved order with Id 0
            // produces a dictionary without an id, and a CompanyId of 0 is left out.
            if (CompanyId > 0) dictionary.Add(x => x.CompanyId, CompanyId);
            if (CreateDate != null) dictionary.Add(x => x.CreateDate, CreateDate);
            // Text fields are skipped when null or empty, so an empty Description is left out of
            // the dictionary rather than sent as an empty value.
            if (!string.IsNullOrEmpty(Description)) dictionary.Add(x => x.Description, Description);
            if (!string.IsNullOrEmpty(DisplayName)) dictionary.Add(x => x.DisplayName, DisplayName);
            if (Id > 0) dictionary.Add(x => x.Id, Id);
            if (!string.IsNullOrEmpty(InternalNotes)) dictionary.Add(x => x.InternalNotes, InternalNotes);
            if (LastUpdate != null) dictionary.Add(x => x.LastUpdate, LastUpdate);
            if (LocationId > 0) dictionary.Add(x => x.LocationId, LocationId);
            // Nullable ids are only tested for null, so a LotId of 0 is still added, unlike the
            // required ids above.
            if (LotId != null) dictionary.Add(x => x.LotId, LotId);
            if (MoveId != null) dictionary.Add(x => x.MoveId, MoveId);
            if (!string.IsNullOrEmpty(Name)) dictionary.Add(x => x.Name, Name);
            if (PartnerId != null) dictionary.Add(x => x.PartnerId, PartnerId);
            if (PartnerInvoiceId != null) dictionary.Add(x => x.PartnerInvoiceId, PartnerInvoiceId);
            if (PricelistId != null) dictionary.Add(x => x.PricelistId, PricelistId);
            if (ProductId > 0) dictionary.Add(x => x.ProductId, ProductId);
            // ProductQty follows the same above-zero rule: 2.5 is added, while 0 or a negative
            // quantity is left out.
            if (ProductQty > 0) dictionary.Add(x => x.ProductQty, ProductQty);
            if (ProductUom > 0) dictionary.Add(x => x.ProductUom, ProductUom);
            if (ProductUomCategoryId != null) dictionary.Add(x => x.ProductUomCategoryId, ProductUomCategoryId);
            if (ScheduleDate != null) dictionary.Add(x => x.ScheduleDate, ScheduleDate);
            if (State != null) dictionary.Add(x => x.State, State);
            if (TicketId != null) dictionary.Add(x => x.TicketId, TicketId);
            return dictionary;
        }
        /// <summary>
        /// Copies every field, WriteDate included, without the skipping or timestamping that
        /// ToOdooDictionaryModel applies, so default values such as Id 0 and empty strings are
        /// carried over too.
        /// </summary>
        public RepairOrderOdooModel ToOdooModel()
        {
            return new RepairOrderOdooModel()
            {
                CompanyId = CompanyId,
                CreateDate = CreateDate,
                Description = Description,
                DisplayName = DisplayName,
                Id = Id,
                InternalNotes = InternalNotes,
                LastUpdate = LastUpdate,
                LocationId = LocationId,
                LotId = LotId,
                MoveId = MoveId,
                Name = Name,
                PartnerId = PartnerId,
                PartnerInvoiceId = PartnerInvoiceId,
                PricelistId = PricelistId,
                ProductId = ProductId,
                ProductQty = ProductQty,
                ProductUom = ProductUom,
                ProductUomCategoryId = ProductUomCategoryId,
                ScheduleDate = ScheduleDate,
                State = State,
                TicketId = TicketId,
                WriteDate = WriteDate,
            };
        }
    }
}
