/*
 * Maps helpdesk.ticket records. Newtonsoft reads and writes each property under the Odoo field
 * name in its JsonProperty attribute, and OdooTableName names the model the JSON-RPC client
 * queries. Related records such as the stage, team, tags and assigned user are held only as ids,
 * never as nested objects.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Helpdesk
{
    [OdooTableName("helpdesk.ticket")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class HelpdeskTicketOdooModel : IOdooModel, IOdooAtributtesModel
    {
        [JsonProperty("close_date")]
        public DateTime? CloseDate { get; set; }

        [JsonProperty("commercial_partner_id")]
        public long? CommercialPartnerId { get; set; }

        [JsonProperty("company_id")]
        public long? CompanyId { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("email_cc")]
        public string? EmailCc { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("partner_email")]
        public string? PartnerEmail { get; set; }

        [JsonProperty("partner_name")]
        public string? PartnerName { get; set; }

        [JsonProperty("partner_phone")]
        public string? PartnerPhone { get; set; }

        /// <summary>
        /// This property is nullable, so null stands for a priority that was not read or not set.
        /// </summary>
        [JsonProperty("priority")]
        public PriorityHelpdeskTicketOdooEnum? Priority { get; set; }

        [JsonProperty("stage_id")]
        public long? StageId { get; set; }

        /// <summary>
        /// A many-to-many field, held as an array of tag ids.
        /// </summary>
        [JsonProperty("tag_ids")]
        public long[]? TagIds { get; set; }

        [JsonProperty("team_id")]
        public long? TeamId { get; set; }

        [JsonProperty("ticket_type_id")]
        public long? TicketTypeId { get; set; }

        [JsonProperty("user_id")]
        public long? UserId { get; set; }

        /// <summary>
        /// Fields prefixed x_ are custom fields added to the Odoo model rather than standard ones.
        /// This one is text, and the next two are ids.
        /// </summary>
        [JsonProperty("x_ext_createdby")]
        public string? XExtCreatedby { get; set; }

        [JsonProperty("x_issue_category_id")]
        public long? XIssueCategoryId { get; set; }

        [JsonProperty("x_resolution_category_id")]
        public long? XResolutionCategoryId { get; set; }

        /// <summary>
        /// Id is non-nullable, so an instance not read from Odoo has Id 0.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }
    }
}
