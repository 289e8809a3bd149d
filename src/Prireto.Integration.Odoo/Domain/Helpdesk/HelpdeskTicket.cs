/*
 * Holds one helpdesk ticket and converts it in both directions. The constructor reads an Odoo
 * ticket model into flat properties, and ToOdooDictionaryModel writes them back as a partial field
 * dictionary for the JSON-RPC client. Several properties have names that differ from their Odoo
 * fields: Title pairs with DisplayName, Status with StageId, OperatorId with CommercialPartnerId
 * and NorvazaCreatedBy with XExtCreatedby. Both methods must keep these pairings in step. The
 * parameterless constructor leaves the initialized strings empty and the nullables null, and the
 * dictionary builder treats both of those as unset.
 */
namespace Prireto.Integration.Odoo.Domain.Helpdesk;

using Common.Core.Extensions;
using Models.Helpdesk;
using PortaCapena.OdooJsonRpcClient.Models;

public class HelpdeskTicket
{
    public long Id { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// BusId is neither filled by the Odoo constructor nor written by ToOdooDictionaryModel.
    /// </summary>
    public string BusId { get; set; } = string.Empty;
    public long? CreatedBy { get; set; }
    public string NorvazaCreatedBy { get; set; } = string.Empty;
    public DateTime CreateDate { get; set; }
    public DateTime? CloseDate { get; set; }
    public DateTime? WriteDate { get; set; }
    public DateTime? LastUpdate { get; set; }
    public long? UserId { get; set; }
    public long? TicketTypeId { get; set; }
    public PriorityHelpdeskTicketOdooEnum? Priority { get; set; }
    /// <summary>
    /// TagIds has no initializer, so it is null after the parameterless constructor, and
    /// ToOdooDictionaryModel does not write it.
    /// </summary>
    public long[] TagIds { get; set; }
    public long? CompanyId { get; set; }
    public string PartnerName { get; set; } = string.Empty;
    public string PartnerEmail { get; set; } = string.Empty;
    public string PartnerPhone { get; set; } = string.Empty;
    /// <summary>
    /// PartnerId has no initializer, and neither conversion method touches it.
    /// </summary>
    public string PartnerId { get; set; }
    public string EmailCc { get; set; } = string.Empty;
    public long? TeamId { get; set; }
    public long? Status { get; set; }
    public long? IssueCategoryId { get; set; }
    public long? ResolutionCategoryId { get; set; }
    public long? OperatorId { get; set; }

    public HelpdeskTicket(HelpdeskTicketOdooModel odooModel)
    {
        Id                   = odooModel.Id;
        Name                 = odooModel.Name.OrEmpty();
        Title                = odooModel.DisplayName.OrEmpty();
        Description          = odooModel.Description.OrEmpty();
        CreatedBy            = odooModel.CreateUid;
        NorvazaCreatedBy         = odooModel.XExtCreatedby.OrEmpty();
        // CreateDate is non-nullable here, so a missing Odoo create date is replaced by a fixed
        // fallback date rather than left empty.
        CreateDate           = odooModel.CreateDate ?? new(2024, 01, 01);
        CloseDate            = odooModel.CloseDate;
        WriteDate            = odooModel.WriteDate;
        LastUpdate           = odooModel.LastUpdate;
        UserId               = odooModel.UserId;
        TicketTypeId         = odooModel.TicketTypeId;
        Priority             = odooModel.Priority;
        TagIds               = odooModel.TagIds;
        CompanyId            = odooModel.CompanyId;
        PartnerName          = odooModel.PartnerName.OrEmpty();
        PartnerEmail         = odooModel.PartnerEmail.OrEmpty();
        PartnerPhone         = odooModel.PartnerPhone.OrEmpty();
        EmailCc              = odooModel.EmailCc.OrEmpty();
        IssueCategoryId      = odooModel.XIssueCategoryId;
        ResolutionCategoryId = odooModel.XResolutionCategoryId;
        TeamId               = odooModel.TeamId;
        Status               = odooModel.StageId;
        OperatorId           = odooModel.CommercialPartnerId;
    }

    public HelpdeskTicket() { }

    /// <summary>
    /// Adds a field only when it holds a value: Id only when above zero, strings only when
    /// non-empty, and nullables only when not null. For example, a new ticket with Name "Printer",
    /// no Id and no TeamId yields Name, CreateDate and TeamId 12, plus whatever the initializer
    /// sets. The other fields are left out of the payload.
    /// </summary>
    public OdooDictionaryModel<HelpdeskTicketOdooModel> ToOdooDictionaryModel()
    {
        // The initializer handed to Create sets WriteDate to DateTime.Now, which is local time
        // rather than UTC.
        var odooDictionaryModel =
            OdooDictionaryModel.Create<HelpdeskTicketOdooModel>(() => new() { WriteDate = DateTime.Now });

        if (Id > 0) odooDictionaryModel.Add(x => x.Id, Id);
        if (!string.IsNullOrEmpty(Name)) odooDictionaryModel.Add(x => x.Name, Name);
        if (!string.IsNullOrEmpty(Title)) odooDictionaryModel.Add(x => x.DisplayName, Title);
        if (!string.IsNullOrEmpty(Description)) odooDictionaryModel.Add(x => x.Description, Description);
        if (CreatedBy != null) odooDictionaryModel.Add(x => x.CreateUid, CreatedBy);
        if (!string.IsNullOrEmpty(NorvazaCreatedBy)) odooDictionaryModel.Add(x => x.XExtCreatedby, NorvazaCreatedBy);
        // This field is added unconditionally because CreateDate cannot be null, so a
        // default-constructed ticket sends DateTime.MinValue.
        odooDictionaryModel.Add(x => x.CreateDate, CreateDate);
        if (CloseDate != null) odooDictionaryModel.Add(x => x.CloseDate, CloseDate);
        if (WriteDate != null) odooDictionaryModel.Add(x => x.WriteDate, WriteDate);
        if (LastUpdate != null) odooDictionaryModel.Add(x => x.LastUpdate, LastUpdate);
        if (UserId != null) odooDictionaryModel.Add(x => x.UserId, UserId);
        if (TicketTypeId != null) odooDictionaryModel.Add(x => x.TicketTypeId, TicketTypeId);
        if (Priority != null) odooDictionaryModel.Add(x => x.Priority, Priority);
        if (CompanyId != null) odooDictionaryModel.Add(x => x.CompanyId, CompanyId);
        if (!string.IsNullOrEmpty(PartnerName)) odooDictionaryModel.Add(x => x.PartnerName, PartnerName);
        if (!string.IsNullOrEmpty(PartnerEmail)) odooDictionaryModel.Add(x => x.PartnerEmail, PartnerEmail);
        if (!string.IsNullOrEmpty(PartnerPhone)) odooDictionaryModel.Add(x => x.PartnerPhone, PartnerPhone);
        if (!string.IsNullOrEmpty(EmailCc)) odooDictionaryModel.Add(x => x.EmailCc, EmailCc);
        if (IssueCategoryId != null) odooDictionaryModel.Add(x => x.XIssueCategoryId, IssueCategoryId);
        if (ResolutionCategoryId != null) odooDictionaryModel.Add(x => x.XResolutionCategoryId, ResolutionCategoryId);
        // A null TeamId is not left out like the other fields; the fixed value 12 is sent instead,
        // so every dictionary carries a TeamId.
        if (TeamId != null)
            odooDictionaryModel.Add(x => x.TeamId, TeamId);
        else
            odooDictionaryModel.Add(x => x.TeamId, 12);
        if (Status != null) odooDictionaryModel.Add(x => x.StageId, Status);
        if (OperatorId != null) odooDictionaryModel.Add(x => x.CommercialPartnerId, OperatorId);

        return odooDictionaryModel;
    }
}
