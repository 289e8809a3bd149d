/*
 * Holds a property key from Odoo as an id and a name; the model constructor copies the id and
 * passes the name through OrEmpty, while the empty constructor leaves both unset.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Product;
using System.Dynamic;
using System.Linq.Expressions;


namespace Prireto.Integration.Odoo.Domain.Properties;

public class MTPropertyKey
{
	public long			Id		{ get; set; }
	public string		Name	{ get; set; }

	public override string ToString()
	{
		return
			$"{nameof(Id)}: {Id}, " +
			$"{nameof(Name)}: {Name}"
			;
	}

	public MTPropertyKey()
	{
	}
	
	public MTPropertyKey(PropertyKeyOdooModel source)
	{
		Id = source.Id;
		Name = source.Name.OrEmpty();
	}
}
