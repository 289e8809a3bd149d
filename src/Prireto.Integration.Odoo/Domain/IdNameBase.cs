/*
 * Holds an id, a name and optional create and update times, set one by one or all at once through
 * the four-argument constructor, and prints all four as name-value pairs in ToString.
 */
using Prireto.Common.Core.Extensions;

namespace Prireto.Integration.Odoo.Domain;

public class IdNameBase
{
    public long Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public DateTime? CreateDate { get; set; }
    public DateTime? LastUpdate { get; set; }

    public IdNameBase()
    {
    }

    public IdNameBase(long id, string name, DateTime? createDate, DateTime? lastUpdate)
    {
        Id = id;
        Name = name;
        CreateDate = createDate;
        LastUpdate = lastUpdate;
    }

    public override string ToString()
    {
        return $"{nameof(Id)}: {Id}, {nameof(Name)}: {Name}, {nameof(CreateDate)}: {CreateDate}, {nameof(LastUpdate)}: {LastUpdate}";
    }
}
