/*
 * Maps one row of workflow_attachments, linking a workflow to an attachment of a given type with a
 * priority. The owning Workflow is exposed through WorkflowId as the foreign key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Lms.Api.Enumeration.Workflow;

namespace Zenlaria.Database.Model
{
	[Table("workflow_attachments")]
	public class WorkflowAttachment
    {
        [Column("workflow_attachment_id")]
        [Key]
        public uint WorkflowAttachmentId { get; set; }


        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("workflow_id")]
        public uint WorkflowId { get; set; }

        [Column("workflow_attachment_type_id")]
        public WorkflowAttachmentType WorkflowAttachmentType { get; set; }

        /// <summary>
        /// The attachment's id is stored in the generic value column, and its kind comes from
        /// WorkflowAttachmentType.
        /// </summary>
        [Column("value")]
        public uint AttachmentId { get; set; }

        //1 top priority, >1 less priority
        [Column("priority")]
        public uint Priority { get; set; }

        [ForeignKey("WorkflowId")]
        public virtual Workflow Workflow { get; set; }
    }
}
