/*
 * Exception for failed Odoo item loads that records the collection name under the CollectionName
 * key. The filter constructors also record the filter text and batch size in the inherited
 * AdditionalInformation, and one of them adds the model type's full name. Those entries are added
 * right after the base constructor runs.
 */
using System;
using System.Collections.Specialized;

using Prireto.Common.Core.Exceptions;

using PortaCapena.OdooJsonRpcClient.Request;

namespace Prireto.Integration.Odoo.Exceptions;
public class OdooLoadItemsException : ExceptionBase
{
    public const string KeyOdooCollectionName = "CollectionName";
    public string OdooCollectionName
    {
        get => GetOdooCollectionName();
        set => SetOdooCollectionName(value);
    }

    private void SetOdooCollectionName(string? value)
    {
        AdditionalInformation[KeyOdooCollectionName] = value;
    }

    /// <summary>
    /// Returns an empty string when there is no AdditionalInformation or no value under the key.
    /// </summary>
    private string GetOdooCollectionName()
    {
        string retval = "";
        if (AdditionalInformation != null)
        {
            retval = AdditionalInformation[KeyOdooCollectionName] ?? "";
        }
        return retval;
    }

    public OdooLoadItemsException() { }
    public OdooLoadItemsException(string message) : base(message) { }
    /// <summary>
    /// A null filter is recorded as "Not Specified". batchSize defaults to 0 and is stored as text,
    /// so a batch size of 500 is stored as "500".
    /// </summary>
    public OdooLoadItemsException(string message, Exception inner, OdooFilter filter, int batchSize = 0) : base(message, inner)
    {
        var theFilter = filter == null ? "Not Specified" : filter.ToString();
        this.AdditionalInformation.Add("OdooFilter", theFilter);
        this.AdditionalInformation.Add("batchSize", batchSize.ToString());
    }
    /// <summary>
    /// Adds the same entries as the constructor above, plus OdooType, the full name of the model
    /// type that was being loaded.
    /// </summary>
    public OdooLoadItemsException(string message, Exception inner, Type odooType, OdooFilter filter, int batchSize = 0) : base(message, inner)
    {
        var theFilter = filter == null ? "Not Specified" : filter.ToString();
        this.AdditionalInformation.Add("OdooType", odooType.FullName);
        this.AdditionalInformation.Add("OdooFilter", theFilter);
        this.AdditionalInformation.Add("batchSize", batchSize.ToString());
    }

    public OdooLoadItemsException(NameValueCollection additionalInfo) : base(additionalInfo) { }
    public OdooLoadItemsException(string message, NameValueCollection additionalInfo) : base(message, additionalInfo) { }
    public OdooLoadItemsException(string message, NameValueCollection additionalInfo, System.Exception inner) : base(message, additionalInfo, inner) { }
}
