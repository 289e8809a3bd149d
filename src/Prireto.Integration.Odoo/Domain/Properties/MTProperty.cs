/*
 * Brings product, lot and contact property-bag records from Odoo into one shape holding name, key
 * id, tag, value and last-update time. Each of the three source constructors copies the same five
 * fields and then replaces a null or empty tag with "_". Only the contact constructor passes the
 * display name and value through OrEmpty.
 */
using Prireto.Common.Core.Extensions;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Models.Product;
using PortaCapena.OdooJsonRpcClient.Models;
using System;
using System.Dynamic;
using System.Linq.Expressions;


namespace Prireto.Integration.Odoo.Domain.Properties;

public class MTProperty
{
	public string		PropertyName	{ get; set; }
	public long			PropertyNameId	{ get; set; }
	public string		Tag				{ get; set; }
	public string		Value			{ get; set; }
	public DateTime?	LastUpdate		{ get; set; }

	/// <summary>
	/// PropertyNameId is left out of this text, so two properties that differ only by key id print
	/// the same.
	/// </summary>
	public override string ToString()
	{
		return
			$"{nameof(PropertyName)}: {PropertyName}, " +
			$"{nameof(Tag)}: {Tag}, " +
			$"{nameof(Value)}: {Value}, " +
			$"{nameof(LastUpdate)}: {LastUpdate}"
			;
	}

	public MTProperty()
	{
	}

	public MTProperty(ProductPropertyBagOdooModel source)
	{
		PropertyName = source.DisplayName;
		PropertyNameId = source.KeyId;
		Tag = source.Tag;
		Value = source.Value;
		LastUpdate = source.LastUpdate;
		// Runs after the copy so the tag is never null or empty; the lot and contact constructors
		// repeat the same rule.
		if (string.IsNullOrEmpty(Tag)) { Tag = "_"; }
	}

	public MTProperty(LotPropertyBagOdooModel source)
	{
		PropertyName = source.DisplayName;
		PropertyNameId = source.KeyId;
		Tag = source.Tag;
		Value = source.Value;
		LastUpdate = source.LastUpdate;
		if (string.IsNullOrEmpty(Tag)) { Tag = "_"; }
	}

	public MTProperty(ContactPropertyBagOdooModel source)
	{
		PropertyName = source.DisplayName.OrEmpty();
		PropertyNameId = source.KeyId;
		Tag = source.Tag;
		Value = source.Value.OrEmpty();
		LastUpdate = source.LastUpdate;
		if (string.IsNullOrEmpty(Tag)) { Tag = "_"; }
	}
}
