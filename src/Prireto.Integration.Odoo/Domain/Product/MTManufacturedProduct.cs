/*
 * Maps a production lot or serial-number record between StockProductionLotOdooModel and a domain
 * object. The constructor copies all eight fields in, and ToOdooModel copies all eight back out.
 * ToOdooDictionaryModel instead builds a dictionary holding only the fields that have a value.
 */
using Prireto.Integration.Odoo.Models.Product;
using static Prireto.Common.Core.Extensions.StringExtensions;
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Integration.Odoo.Models.Stock;
using System;

namespace Prireto.Integration.Odoo.Domain.Product
{
    /// <summary>
    /// Name and Ref have no initializer, so they are null after the parameterless constructor but
    /// never null after the Odoo-model constructor, which routes both through OrEmpty. CompanyId
    /// and ProductId are non-nullable and read 0 when unset.
    /// </summary>
    public class MTManufacturedProduct
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Production Lot/Serial Number
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Internal Reference
        /// </summary>
        public string Ref { get; set; }
        /// <summary>
        /// Product
        /// </summary>
        public long ProductId { get; set; }
        /// <summary>
        /// Company
        /// </summary>
        public long CompanyId { get; set; }
        /// <summary>
        /// Product Unit of Measure
        /// </summary>
        public long? ProductUomId { get; set; }
        /// <summary>
        /// Created on
        /// </summary>
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Last Updated on
        /// </summary>
        public DateTime? WriteDate { get; set; }
        public override string ToString()
        {
            return $"{nameof(Id)}: {Id}, " +
                $"{nameof(Name)}: {Name}, " +
                $"{nameof(Ref)}: {Ref}, " +
                $"{nameof(ProductId)}: {ProductId}, " +
                $"{nameof(CompanyId)}: {CompanyId}, " +
                $"{nameof(ProductUomId)}: {ProductUomId}, " +
                $"{nameof(CreateDate)}: {CreateDate}, " +
                $"{nameof(WriteDate)}: {WriteDate}";
        }

        /// <summary>
        /// Name and Ref stay null here. ToString prints them as nothing, and ToOdooDictionaryModel
        /// skips them through IsNullOrEmpty.
        /// </summary>
        public MTManufacturedProduct()
        {
        }

        public MTManufacturedProduct(StockProductionLotOdooModel odooModel)
        {
            this.CompanyId = odooModel.CompanyId;
            this.CreateDate = odooModel.CreateDate;
            this.Id = odooModel.Id;
            // Name and Ref go through OrEmpty, while the other six fields are copied directly.
            this.Name = odooModel.Name.OrEmpty();
            this.ProductId = odooModel.ProductId;
            this.ProductUomId = odooModel.ProductUomId;
            this.Ref = odooModel.Ref.OrEmpty();
            this.WriteDate = odooModel.WriteDate;
        }

        public OdooDictionaryModel<StockProductionLotOdooModel> ToOdooDictionaryModel()
        {
            // WriteDate has no Add step below, so this instance's WriteDate never reaches the
            // dictionary. The only WriteDate here is the DateTime.Now inside the factory lambda.
            var result = OdooDictionaryModel.Create(() => new StockProductionLotOdooModel { WriteDate = DateTime.Now });

            // CompanyId and ProductId are non-nullable, so they are tested with > 0, and 0 means
            // left out. ProductUomId and CreateDate are nullable and use HasValue instead.
            if (CompanyId > 0)
                result.Add(x => x.CompanyId, CompanyId);

            if (CreateDate.HasValue)
                result.Add(x => x.CreateDate, CreateDate);

            if (Id > 0)
                result.Add(x => x.Id, Id);

            if(!string.IsNullOrEmpty(Name)) 
                result.Add(x => x.Name, Name);

            if (ProductId > 0)
                result.Add(x => x.ProductId, ProductId);

            if (ProductUomId.HasValue)
                result.Add(x => x.ProductUomId, ProductUomId);

            if(!string.IsNullOrEmpty(Ref))
                result.Add(x => x.Ref, Ref);

            return result;
        }
        /// <summary>
        /// Copies all eight fields without any test. A null Name or Ref from the parameterless
        /// constructor is passed on as null.
        /// </summary>
        public StockProductionLotOdooModel ToOdooModel()
        {
            var result = new StockProductionLotOdooModel();
            result.CompanyId = CompanyId;
            result.CreateDate = CreateDate;
            result.Id = Id;
            result.Name = Name;
            result.ProductId = ProductId;
            result.ProductUomId = ProductUomId;
            result.Ref = Ref;
            result.WriteDate = WriteDate;
            return result;
        }
    }
}
