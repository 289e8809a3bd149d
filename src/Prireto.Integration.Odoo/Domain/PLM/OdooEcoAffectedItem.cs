/*
 * Pairs a product template id with a BOM id.
 */
namespace Prireto.Integration.Odoo.Domain.PLM;

public class OdooEcoAffectedItem
{
    public long ProductTmplId { get; set; }
    public long BomId         { get; set; }

    public OdooEcoAffectedItem() { }
}
