/*
 * Mirrors an Odoo stock move line as a plain object that points to its move through MoveId and
 * carries lot, owner and work-order ids. It can only be built from StockMoveLineOdooModel, since
 * it has no parameterless constructor, and converts back either to a partial dictionary of fields
 * that look set or to a full model copy. Its rules match the stock move: zero ids, a default Date,
 * empty strings and nulls stay out of the dictionary, while the full copy keeps them.
 */
using PortaCapena.OdooJsonRpcClient.Models;
using Serilog;
using System;
using System.Dynamic;
using System.Linq.Expressions;
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Extensions;
using Prireto.Integration.Odoo.Models.Stock;


namespace Prireto.Integration.Odoo.Domain.Stock;

public class MTStockMoveLine
{
	public long					CompanyId			{ get; set; }
	public DateTime?			CreateDate			{ get; set; }
	public DateTime				Date				{ get; set; }
	public string				DisplayName			{ get; set; }
	public long					Id					{ get; set; }
	public DateTime?			LastUpdate			{ get; set; }
	public long					LocationDestId		{ get; set; }
	public long					LocationId			{ get; set; }
	public long?				LotId				{ get; set; }
	public string				LotName				{ get; set; }
	/// <summary>
	/// Nullable, so a line with no move simply leaves the field out of the dictionary.
	/// </summary>
	public long?				MoveId				{ get; set; }
	public string				Origin				{ get; set; }
	public long?				OwnerId				{ get; set; }
	/// <summary>
	/// Nullable here, unlike the move's ProductId, so the dictionary checks it for null rather than
	/// for a value above zero.
	/// </summary>
	public long?				ProductId			{ get; set; }
	public double?				ProductQty			{ get; set; }
	public long					ProductUomId		{ get; set; }
	public double				ProductUomQty		{ get; set; }
	public string				Reference			{ get; set; }
	public StatusStockMoveLineOdooEnum? State		{ get; set; }
	public long?				WorkorderId			{ get; set; }
	public DateTime?			WriteDate			{ get; set; }

	public override string ToString()
	{
		return
			$"{nameof(Id)}: {Id}, " +
			$"{nameof(MoveId)}: {MoveId}, " +
			$"{nameof(DisplayName)}: {DisplayName}, " +
			$"{nameof(ProductId)}: {ProductId}, " +
			$"{nameof(LotId)}: {LotId}, " +
			$"{nameof(LotName)}: {LotName}, " +
			$"{nameof(CompanyId)}: {CompanyId}, " +
			$"{nameof(Reference)}: {Reference}, " +
			$"{nameof(LocationId)}: {LocationId}, " +
			$"{nameof(LocationDestId)}: {LocationDestId}, " +
			$"{nameof(OwnerId)}: {OwnerId}, " +
			$"{nameof(ProductQty)}: {ProductQty}, " +
			$"{nameof(ProductUomId)}: {ProductUomId}, " +
			$"{nameof(ProductUomQty)}: {ProductUomQty}, " +
			$"{nameof(WorkorderId)}: {WorkorderId}, " +
			$"{nameof(Date)}: {Date}, " +
			$"{nameof(LastUpdate)}: {LastUpdate}, " +
			$"{nameof(CreateDate)}: {CreateDate}, " +
			$"{nameof(WriteDate)}: {WriteDate}"
			;
	}

	/// <summary>
	/// The only constructor, so every instance starts from an Odoo record; text fields pass through
	/// OrEmpty and the rest are copied as they are.
	/// </summary>
	public MTStockMoveLine(StockMoveLineOdooModel odooModel)
	{
		CompanyId = odooModel.CompanyId;
		CreateDate = odooModel.CreateDate;
		Date = odooModel.Date;
		DisplayName = odooModel.DisplayName.OrEmpty();
		Id = odooModel.Id;
		LastUpdate = odooModel.LastUpdate;
		LocationDestId = odooModel.LocationDestId;
		LocationId = odooModel.LocationId;
		LotId = odooModel.LotId;
		LotName = odooModel.LotName.OrEmpty();
		MoveId = odooModel.MoveId;
		Origin = odooModel.Origin.OrEmpty();
		OwnerId = odooModel.OwnerId;
		ProductId = odooModel.ProductId;
		ProductQty = odooModel.ProductQty;
		ProductUomId = odooModel.ProductUomId;
		ProductUomQty = odooModel.ProductUomQty;
		Reference = odooModel.Reference.OrEmpty();
		State = odooModel.State;
		WorkorderId = odooModel.WorkorderId;
		WriteDate = odooModel.WriteDate;
	}

	public OdooDictionaryModel<StockMoveLineOdooModel> ToOdooDictionaryModel()
	{
		// As in the move, the lambda sets WriteDate to local DateTime.Now, and this object's own
		// WriteDate has no check below, so it is never added.
		var result = OdooDictionaryModel.Create<StockMoveLineOdooModel>(() => new StockMoveLineOdooModel { WriteDate = DateTime.Now });

		if (CompanyId > 0)
		{
			result.Add(x => x.CompanyId, CompanyId);
		}

		if (CreateDate != null)
		{
			result.Add(x => x.CreateDate, CreateDate);
		}

		// DateTime.MinValue, the default for this non-nullable Date, is taken to mean no date and
		// is left out.
		if (Date != default)
		{
			result.Add(x => x.Date, Date);
		}

		if (!string.IsNullOrEmpty(DisplayName))
		{
			result.Add(x => x.DisplayName, DisplayName);
		}

		if (Id > 0)
		{
			result.Add(x => x.Id, Id);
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

		// LotId and LotName are checked on their own, so a line can send a lot id with no name or
		// a name with no id.
		if (LotId != null)
		{
			result.Add(x => x.LotId, LotId);
		}

		if (!string.IsNullOrEmpty(LotName))
		{
			result.Add(x => x.LotName, LotName);
		}

		if (MoveId != null)
		{
			result.Add(x => x.MoveId, MoveId);
		}

		if (!string.IsNullOrEmpty(Origin))
		{
			result.Add(x => x.Origin, Origin);
		}

		if (OwnerId != null)
		{
			result.Add(x => x.OwnerId, OwnerId);
		}

		// Any non-null ProductId is added, including 0, unlike the non-nullable ids above that
		// must be greater than zero.
		if (ProductId != null)
		{
			result.Add(x => x.ProductId, ProductId);
		}

		if (ProductQty != null)
		{
			result.Add(x => x.ProductQty, ProductQty);
		}

		if (ProductUomId > 0)
		{
			result.Add(x => x.ProductUomId, ProductUomId);
		}

		// Only a positive quantity is added: 1.0 is sent, while 0 or a negative value is dropped.
		if (ProductUomQty > 0)
		{
			result.Add(x => x.ProductUomQty, ProductUomQty);
		}

		if (!string.IsNullOrEmpty(Reference))
		{
			result.Add(x => x.Reference, Reference);
		}

		if (State != null)
		{
			result.Add(x => x.State, State);
		}

		if (WorkorderId != null)
		{
			result.Add(x => x.WorkorderId, WorkorderId);
		}

		return result;
	}

	/// <summary>
	/// Copies every field including WriteDate, zeros and nulls, so this gives the full state,
	/// unlike the filtered dictionary.
	/// </summary>
	public StockMoveLineOdooModel ToOdooModel()
	{
		var result = new StockMoveLineOdooModel();

		result.CompanyId = CompanyId;
		result.CreateDate = CreateDate;
		result.Date = Date;
		result.DisplayName = DisplayName;
		result.Id = Id;
		result.LastUpdate = LastUpdate;
		result.LocationDestId = LocationDestId;
		result.LocationId = LocationId;
		result.LotId = LotId;
		result.LotName = LotName;
		result.MoveId = MoveId;
		result.Origin = Origin;
		result.OwnerId = OwnerId;
		result.ProductId = ProductId;
		result.ProductQty = ProductQty;
		result.ProductUomId = ProductUomId;
		result.ProductUomQty = ProductUomQty;
		result.Reference = Reference;
		result.State = State;
		result.WorkorderId = WorkorderId;
		result.WriteDate = WriteDate;

		return result;
	}
}
