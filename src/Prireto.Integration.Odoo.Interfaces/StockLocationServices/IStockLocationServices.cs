/*
 * Declares a load of stock locations and a stock update that takes a nullable stock-quant
 * dictionary and returns a nullable id.
 */
using Prireto.Integration.Odoo.Models.Stock;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IStockLocationServices
{
    IList<StockLocationOdooModel> Load();
    long? UpdateStock(OdooDictionaryModel<StockQuantOdooModel>? stockItemInfo);
}
