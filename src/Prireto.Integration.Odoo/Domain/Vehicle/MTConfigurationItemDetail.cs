/*
 * Mirrors one lot property-bag record from Odoo. The constructor takes a LotPropertyBagOdooModel
 * and renames KeyId to PropertyId and LotId to ConfigurationItemId. ToOdooModel copies the same
 * fields back under their Odoo names, so a record makes the round trip with every field except
 * Tags.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Product;

namespace Prireto.Integration.Odoo.Domain.Vehicle
{
    public class MTConfigurationItemDetail
    {
        // Attributes
        public DateTime? CreateDate { get; set; }
        public long? CreateUid { get; set; }
        public string DisplayName { get; set; }
        public long Id { get; set; }
        public long PropertyId { get; set; }
        public DateTime? LastUpdate { get; set; }
        public long ConfigurationItemId { get; set; }
        /// <summary>
        /// Tags is not filled by the constructor and not written by ToOdooModel, so it only holds
        /// what callers assign directly.
        /// </summary>
        public string Tags { get; set; }
        public DateTime? WriteDate { get; set; }
        public long? WriteUid { get; set; }
        // Constructors
        public MTConfigurationItemDetail()
        {
        }

        public MTConfigurationItemDetail(
            LotPropertyBagOdooModel odooModel)
        {
            CreateDate = odooModel.CreateDate;
            CreateUid = odooModel.CreateUid;
            // DisplayName is the only copied field that goes through OrEmpty; every other value is
            // copied as is, nullable dates and ids included.
            DisplayName = odooModel.DisplayName.OrEmpty();
            Id = odooModel.Id;
            PropertyId = odooModel.KeyId;
            LastUpdate = odooModel.LastUpdate;
            ConfigurationItemId = odooModel.LotId;
            WriteDate = odooModel.WriteDate;
            WriteUid = odooModel.WriteUid;
        }

        // Methods
        public LotPropertyBagOdooModel ToOdooModel()
        {
            return new LotPropertyBagOdooModel()
            {
                CreateDate = CreateDate,
                CreateUid = CreateUid,
                DisplayName = DisplayName,
                Id = Id,
                KeyId = PropertyId,
                LastUpdate = LastUpdate,
                LotId = ConfigurationItemId,
                WriteDate = WriteDate,
                WriteUid = WriteUid
            };
        }
    }
}
