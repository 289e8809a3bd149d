/*
 * Exception for Odoo configuration errors that keeps the affected collection name in the inherited
 * AdditionalInformation under the CollectionName key, so the name travels with the other extra
 * details. The constructors only forward to ExceptionBase.
 */
using System.Collections.Specialized;

using Prireto.Common.Core.Exceptions;

namespace Prireto.Integration.Odoo.Exceptions;
public class OdooConfigurationException : ExceptionBase
{
    public const string KeyOdooCollectionName = "CollectionName";
    public string OdooCollectionName
    {
        get => GetOdooCollectionName();
        set => SetOdooCollectionName(value);
    }

    /// <summary>
    /// Does nothing when AdditionalInformation is null, so in that case the name is not kept
    /// anywhere.
    /// </summary>
    private void SetOdooCollectionName(string value)
    {
        if (AdditionalInformation != null)
        {
            AdditionalInformation[KeyOdooCollectionName] = value;
        }
    }

    /// <summary>
    /// Returns an empty string both when there is no AdditionalInformation and when no value is
    /// stored under the key.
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

    public OdooConfigurationException() { }
    public OdooConfigurationException(string message) : base(message) { }
    public OdooConfigurationException(string message, System.Exception inner) : base(message, inner) { }
    public OdooConfigurationException(NameValueCollection additionalInfo) : base(additionalInfo) { }
    public OdooConfigurationException(string message, NameValueCollection additionalInfo) : base(message, additionalInfo) { }
    public OdooConfigurationException(string message, NameValueCollection additionalInfo, System.Exception inner) : base(message, additionalInfo, inner) { }
}
