using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using System;

namespace Prireto.Integration.Odoo.Models.ECO
{
	/// <summary>
	/// PLM Request Odoo Model
	/// </summary>
	[OdooTableName("plm.request")]
	[JsonConverter(typeof(OdooModelConverter))]
	public class PlmRequestOdooModel : IOdooModel, IOdooAtributtesModel
	{
		/// <summary>
		/// Gets or sets the activity ids.
		/// </summary>
		/// <value>
		/// Activities.
		/// </value>
		[JsonProperty("activity_ids")]
		public Int64[] ActivityIds { get; set; }
		/// <summary>
		/// Gets or sets the state of the activity.
		/// </summary>
		/// <value>
		/// Activity State.
		/// </value>
		[JsonProperty("activity_state")]
		public ActivityStatePlmRequestOdooEnum? ActivityState { get; set; }
		/// <summary>
		/// Gets or sets the activity user identifier.
		/// </summary>
		/// <value>
		/// Responsible User.
		/// </value>
		[JsonProperty("activity_user_id")]
		public Int64? ActivityUserId { get; set; }
		/// <summary>
		/// Gets or sets the activity type identifier.
		/// </summary>
		/// <value>
		/// Next Activity Type.
		/// </value>
		[JsonProperty("activity_type_id")]
		public Int64? ActivityTypeId { get; set; }
		/// <summary>
		/// Gets or sets the type of the activity icon.
		/// </summary>
		/// <value>
		/// Activity Type Icon.
		/// </value>
		[JsonProperty("activity_type_icon")]
		public String ActivityTypeIcon { get; set; }
		/// <summary>
		/// Gets or sets the activity date deadline.
		/// </summary>
		/// <value>
		/// Next Activity Deadline.
		/// </value>
		[JsonProperty("activity_date_deadline")]
		public DateTime? ActivityDateDeadline { get; set; }
		/// <summary>
		/// Gets or sets the my activity date deadline.
		/// </summary>
		/// <value>
		/// My Activities Deadline.
		/// </value>
		[JsonProperty("my_activity_date_deadline")]
		public DateTime? MyActivityDateDeadline { get; set; }
		/// <summary>
		/// Gets or sets the activity summary.
		/// </summary>
		/// <value>
		/// Next Activity Summary.
		/// </value>
		[JsonProperty("activity_summary")]
		public String ActivitySummary { get; set; }
		/// <summary>
		/// Gets or sets the activity exception decoration.
		/// </summary>
		/// <value>
		/// Activity Exception Decoration.
		/// </value>
		[JsonProperty("activity_exception_decoration")]
		public ActivityExceptionDecorationPlmRequestOdooEnum? ActivityExceptionDecoration { get; set; }
		/// <summary>
		/// Gets or sets the activity exception icon.
		/// </summary>
		/// <value>
		/// Icon.
		/// </value>
		[JsonProperty("activity_exception_icon")]
		public String ActivityExceptionIcon { get; set; }
		/// <summary>
		/// Gets or sets the activity calendar event identifier.
		/// </summary>
		/// <value>
		/// Next Activity Calendar Event.
		/// </value>
		[JsonProperty("activity_calendar_event_id")]
		public Int64? ActivityCalendarEventId { get; set; }
		/// <summary>
		/// Gets or sets the message is follower.
		/// </summary>
		/// <value>
		/// Is Follower.
		/// </value>
		[JsonProperty("message_is_follower")]
		public Boolean? MessageIsFollower { get; set; }
		/// <summary>
		/// Gets or sets the message follower ids.
		/// </summary>
		/// <value>
		/// Followers.
		/// </value>
		[JsonProperty("message_follower_ids")]
		public Int64[] MessageFollowerIds { get; set; }
		/// <summary>
		/// Gets or sets the message partner ids.
		/// </summary>
		/// <value>
		/// Followers (Partners).
		/// </value>
		[JsonProperty("message_partner_ids")]
		public Int64[] MessagePartnerIds { get; set; }
		/// <summary>
		/// Gets or sets the message ids.
		/// </summary>
		/// <value>
		/// Messages.
		/// </value>
		[JsonProperty("message_ids")]
		public Int64[] MessageIds { get; set; }
		/// <summary>
		/// Gets or sets the has message.
		/// </summary>
		/// <value>
		/// Has Message.
		/// </value>
		[JsonProperty("has_message")]
		public Boolean? HasMessage { get; set; }
		/// <summary>
		/// Gets or sets the message unread.
		/// </summary>
		/// <value>
		/// Unread Messages.
		/// </value>
		[JsonProperty("message_unread")]
		public Boolean? MessageUnread { get; set; }
		/// <summary>
		/// Gets or sets the message unread counter.
		/// </summary>
		/// <value>
		/// Unread Messages Counter.
		/// </value>
		[JsonProperty("message_unread_counter")]
		public Int32? MessageUnreadCounter { get; set; }
		/// <summary>
		/// Gets or sets the message needaction.
		/// </summary>
		/// <value>
		/// Message.
		/// </value>
		[JsonProperty("message_needaction")]
		public Boolean? MessageNeedaction { get; set; }
		/// <summary>
		/// Gets or sets the message needaction counter.
		/// </summary>
		/// <value>
		/// Number of Actions.
		/// </value>
		[JsonProperty("message_needaction_counter")]
		public Int32? MessageNeedactionCounter { get; set; }
		/// <summary>
		/// Gets or sets the message has error.
		/// </summary>
		/// <value>
		/// Message Delivery error.
		/// </value>
		[JsonProperty("message_has_error")]
		public Boolean? MessageHasError { get; set; }
		/// <summary>
		/// Gets or sets the message has error counter.
		/// </summary>
		/// <value>
		/// Number of errors.
		/// </value>
		[JsonProperty("message_has_error_counter")]
		public Int32? MessageHasErrorCounter { get; set; }
		/// <summary>
		/// Gets or sets the message attachment count.
		/// </summary>
		/// <value>
		/// Attachment Count.
		/// </value>
		[JsonProperty("message_attachment_count")]
		public Int32? MessageAttachmentCount { get; set; }
		/// <summary>
		/// Gets or sets the message main attachment identifier.
		/// </summary>
		/// <value>
		/// Main Attachment.
		/// </value>
		[JsonProperty("message_main_attachment_id")]
		public Int64? MessageMainAttachmentId { get; set; }
		/// <summary>
		/// Gets or sets the website message ids.
		/// </summary>
		/// <value>
		/// Website Messages.
		/// </value>
		[JsonProperty("website_message_ids")]
		public Int64[] WebsiteMessageIds { get; set; }
		/// <summary>
		/// Gets or sets the message has SMS error.
		/// </summary>
		/// <value>
		/// SMS Delivery error.
		/// </value>
		[JsonProperty("message_has_sms_error")]
		public Boolean? MessageHasSmsError { get; set; }
		/// <summary>
		/// Gets or sets the email cc.
		/// </summary>
		/// <value>
		/// Email cc.
		/// </value>
		[JsonProperty("email_cc")]
		public String EmailCc { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// ECN Reference.
		/// </value>
		[JsonProperty("name")]
		public String Name { get; set; }
		/// <summary>
		/// Gets or sets the comments.
		/// </summary>
		/// <value>
		/// Comments.
		/// </value>
		[JsonProperty("comments")]
		public String Comments { get; set; }
		/// <summary>
		/// Gets or sets the request line ids.
		/// </summary>
		/// <value>
		/// Request Lines.
		/// </value>
		[JsonProperty("request_line_ids")]
		public Int64[] RequestLineIds { get; set; }
		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>
		/// Status.
		/// </value>
		[JsonProperty("status")]
		public StatusPlmRequestOdooEnum Status { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="PlmRequestOdooModel"/> is active.
		/// </summary>
		/// <value>
		///   <c>true</c> if active; otherwise, <c>false</c>.
		/// </value>
		[JsonProperty("active")]
		public Boolean? Active { get; set; }
		/// <summary>
		/// Gets or sets the mrp eco type identifier.
		/// </summary>
		/// <value>
		/// Stage.
		/// </value>
		[JsonProperty("mrp_eco_type_id")]
		public Int64 MrpEcoTypeId { get; set; }
		/// <summary>
		/// Gets or sets the company identifier.
		/// </summary>
		/// <value>
		/// Company.
		/// </value>
		[JsonProperty("company_id")]
		public Int64? CompanyId { get; set; }
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>
		/// ID.
		/// </value>
		[JsonProperty("id")]
		public Int64 Id { get; set; }
		/// <summary>
		/// Gets or sets the last update.
		/// </summary>
		/// <value>
		/// Last Modified on.
		/// </value>
		[JsonProperty("__last_update")]
		public DateTime? LastUpdate { get; set; }
		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>
		/// Display Name.
		/// </value>
		[JsonProperty("display_name")]
		public String DisplayName { get; set; }
		/// <summary>
		/// Gets or sets the create uid.
		/// </summary>
		/// <value>
		/// Created by.
		/// </value>
		[JsonProperty("create_uid")]
		public Int64? CreateUid { get; set; }
		/// <summary>
		/// Gets or sets the create date.
		/// </summary>
		/// <value>
		/// Created on.
		/// </value>
		[JsonProperty("create_date")]
		public DateTime? CreateDate { get; set; }
		/// <summary>
		/// Gets or sets the write uid.
		/// </summary>
		/// <value>
		/// Last Updated by.
		/// </value>
		[JsonProperty("write_uid")]
		public Int64? WriteUid { get; set; }
		/// <summary>
		/// Gets or sets the write date.
		/// </summary>
		/// <value>
		/// Last Updated on.
		/// </value>
		[JsonProperty("write_date")]
		public DateTime? WriteDate { get; set; }
	}
}
