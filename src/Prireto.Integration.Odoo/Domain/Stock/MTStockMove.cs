/*
 * Mirrors an Odoo stock move as a plain object that is built from the Odoo model and can be turned
 * back into it in two ways. The model constructor copies every scalar field, passing the text
 * fields through OrEmpty, but leaves Lines alone. ToOdooDictionaryModel builds a partial record
 * with only the fields that look set: ids, unit of measure and quantity above zero, a non-default
 * Date, non-empty strings and nullable values that hold something. ToOdooModel instead copies
 * every field as it stands, zeros and nulls included.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Models.Stock;


namespace Prireto.Integration.Odoo.Domain.Stock;

public class MTStockMove
{
	public long				CompanyId				{ get; set; }
	public DateTime?		CreateDate				{ get; set; }
	public DateTime			Date					{ get; set; }
	public string			DisplayName				{ get; set; }
	public long				Id						{ get; set; }
	public bool?			IsDone					{ get; set; }
	/// <summary>
	/// Starts empty and is not filled by either constructor or used by either conversion method, so
	/// callers add lines themselves and they never travel back to Odoo through this class.
	/// </summary>
	public IList<MTStockMoveLine>	Lines			{ get; set; } = new List<MTStockMoveLine>();
	public DateTime?		LastUpdate				{ get; set; }
	public long				LocationDestId			{ get; set; }
	public long				LocationId				{ get; set; }
	public int?				MoveLinesCount			{ get; set; }
	public string			Name					{ get; set; }
	public string			Origin					{ get; set; }
	public long?			OriginReturnedMoveId	{ get; set; }
	public long?			PackageLevelId			{ get; set; }
	public long?			PartnerId				{ get; set; }
	public long				ProductId				{ get; set; }
	public double?			ProductQty				{ get; set; }
	public double?			ProductQtyAvailable		{ get; set; }
	public long?			ProductTmplId			{ get; set; }
	public ProductTypeStockMoveOdooEnum? ProductType	{ get; set; }
	public long				ProductUom				{ get; set; }
	public long?			ProductUomCategoryId	{ get; set; }
	public double			ProductUomQty			{ get; set; }
	public string			Reference				{ get; set; }
	public int?				Sequence				{ get; set; }
	public StatusStockMoveOdooEnum? State			{ get; set; }
	public DateTime?		WriteDate				{ get; set; }

	public override string ToString()
	{
		return 
			$"{nameof(Id)}: {Id}, " +
			$"{nameof(DisplayName)}: {DisplayName}, " +
			$"{nameof(ProductId)}: {ProductId}, " +
			$"{nameof(CompanyId)}: {CompanyId}, " +
			$"{nameof(Reference)}: {Reference}, " +
			$"{nameof(LocationId)}: {LocationId}, " +
			$"{nameof(LocationDestId)}: {LocationDestId}, " +
			$"{nameof(ProductQty)}: {ProductQty}, " +
			$"{nameof(Date)}: {Date}, " +
			$"{nameof(LastUpdate)}: {LastUpdate}, " +
			$"{nameof(CreateDate)}: {CreateDate}, " +
			$"{nameof(WriteDate)}: {WriteDate}"
			;
	}

	/// <summary>
	/// Leaves ids at 0, Date at DateTime.MinValue and nullable fields null, all of which
	/// ToOdooDictionaryModel treats as unset.
	/// </summary>
	public MTStockMove()
	{
	}

	public MTStockMove(StockMoveOdooModel odooModel)
	{
		CompanyId = odooModel.CompanyId;
		CreateDate = odooModel.CreateDate;
		Date = odooModel.Date;
		DisplayName = odooModel.DisplayName.OrEmpty();
		Id = odooModel.Id;
		IsDone = odooModel.IsDone;
		LastUpdate = odooModel.LastUpdate;
		LocationDestId = odooModel.LocationDestId;
		LocationId = odooModel.LocationId;
		MoveLinesCount = odooModel.MoveLinesCount;
		Name = odooModel.Name.OrEmpty();
		Origin = odooModel.Origin.OrEmpty();
		OriginReturnedMoveId = odooModel.OriginReturnedMoveId;
		PackageLevelId = odooModel.PackageLevelId;
		PartnerId = odooModel.PartnerId;
		ProductId = odooModel.ProductId;
		ProductQty = odooModel.ProductQty;
		ProductQtyAvailable = odooModel.ProductQtyAvailable;
		ProductTmplId = odooModel.ProductTmplId;
		ProductType = odooModel.ProductType;
		ProductUom = odooModel.ProductUom;
		ProductUomCategoryId = odooModel.ProductUomCategoryId;
		ProductUomQty = odooModel.ProductUomQty;
		Reference = odooModel.Reference.OrEmpty();
		Sequence = odooModel.Sequence;
		State = odooModel.State;
		WriteDate = odooModel.WriteDate;
	}

	public OdooDictionaryModel<StockMoveOdooModel> ToOdooDictionaryModel()
	{
		// The lambda sets WriteDate to local DateTime.Now; no check below adds this object's own
		// WriteDate, so that value never reaches the dictionary.
		var result = OdooDictionaryModel.Create<StockMoveOdooModel>(() => new StockMoveOdooModel { WriteDate = DateTime.Now });

		// Non-nullable ids use 0 to mean unset, so a move with CompanyId 0 omits the field instead
		// of sending 0.
		if (CompanyId > 0)
		{
			result.Add(x => x.CompanyId, CompanyId);
		}

		if (CreateDate != null)
		{
			result.Add(x => x.CreateDate, CreateDate);
		}

		// Date is not nullable, so DateTime.MinValue, its default, stands for a date that was
		// never given.
		if (Date != default)
		{
			result.Add(x => x.Date, Date);
		}

		// Null and empty strings are both skipped, so this form cannot clear a text field to
		// empty.
		if (!string.IsNullOrEmpty(DisplayName))
		{
			result.Add(x => x.DisplayName, DisplayName);
		}

		if (Id > 0)
		{
			result.Add(x => x.Id, Id);
		}

		// Nullable fields go in whenever they hold a value, even false or 0, so IsDone set to
		// false is still sent.
		if (IsDone != null)
		{
			result.Add(x => x.IsDone, IsDone);
		}

		if (LastUpdate != null)
		{
			result.Add(x => x.LastUpdate, LastUpdate);
		}

		if (LocationDestId > 0)
		{
			result.Add(x => x.LocationDestId, LocationDestId);
		}

		if (LocationId > 0)
		{
			result.Add(x => x.LocationId, LocationId);
		}

		if (MoveLinesCount != null)
		{
			result.Add(x => x.MoveLinesCount, MoveLinesCount);
		}

		if (!string.IsNullOrEmpty(Name))
		{
			result.Add(x => x.Name, Name);
		}

		if (!string.IsNullOrEmpty(Origin))
		{
			result.Add(x => x.Origin, Origin);
		}

		if (OriginReturnedMoveId != null)
		{
			result.Add(x => x.OriginReturnedMoveId, OriginReturnedMoveId);
		}

		if (PackageLevelId != null)
		{
			result.Add(x => x.PackageLevelId, PackageLevelId);
		}

		if (PartnerId != null)
		{
			result.Add(x => x.PartnerId, PartnerId);
		}

		if (ProductId > 0)
		{
			result.Add(x => x.ProductId, ProductId);
		}

		if (ProductQty != null)
		{
			result.Add(x => x.ProductQty, ProductQty);
		}

		if (ProductQtyAvailable != null)
		{
			result.Add(x => x.ProductQtyAvailable, ProductQtyAvailable);
		}

		if (ProductTmplId != null)
		{
			result.Add(x => x.ProductTmplId, ProductTmplId);
		}

		if (ProductType != null)
		{
			result.Add(x => x.ProductType, ProductType);
		}

		if (ProductUom > 0)
		{
			result.Add(x => x.ProductUom, ProductUom);
		}

		if (ProductUomCategoryId != null)
		{
			result.Add(x => x.ProductUomCategoryId, ProductUomCategoryId);
		}

		// Only a positive quantity is added: ProductUomQty 2.5 is sent, while 0 or any negative
		// value is dropped.
		if (ProductUomQty > 0)
		{
			result.Add(x => x.ProductUomQty, ProductUomQty);
		}

		if (!string.IsNullOrEmpty(Reference))
		{
			result.Add(x => x.Reference, Reference);
		}

		if (Sequence != null)
		{
			result.Add(x => x.Sequence, Sequence);
		}

		if (State != null)
		{
			result.Add(x => x.State, State);
		}

		return result;
	}

	/// <summary>
	/// Unlike the dictionary form, copies every scalar field including WriteDate, zeros and nulls,
	/// so the receiver sees the full state; Lines is not carried over.
	/// </summary>
	public StockMoveOdooModel ToOdooModel()
	{
		var result = new StockMoveOdooModel();

		result.CompanyId = CompanyId;
		result.CreateDate = CreateDate;
		result.Date = Date;
		result.DisplayName = DisplayName;
		result.Id = Id;
		result.IsDone = IsDone;
		result.LastUpdate = LastUpdate;
		result.LocationDestId = LocationDestId;
		result.LocationId = LocationId;
		result.MoveLinesCount = MoveLinesCount;
		result.Name = Name;
		result.Origin = Origin;
		result.OriginReturnedMoveId = OriginReturnedMoveId;
		result.PackageLevelId = PackageLevelId;
		result.PartnerId = PartnerId;
		result.ProductId = ProductId;
		result.ProductQty = ProductQty;
		result.ProductQtyAvailable = ProductQtyAvailable;
		result.ProductTmplId = ProductTmplId;
		result.ProductType = ProductType;
		result.ProductUom = ProductUom;
		result.ProductUomCategoryId = ProductUomCategoryId;
		result.ProductUomQty = ProductUomQty;
		result.Reference = Reference;
		result.Sequence = Sequence;
		result.State = State;
		result.WriteDate = WriteDate;

		return result;
	}
}
