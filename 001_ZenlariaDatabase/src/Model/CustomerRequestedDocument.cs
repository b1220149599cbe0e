/*
 * Maps customer_requested_documents rows. Each row tracks a document requested from a customer:
 * who requested it and when, its status, when it was received, and where the uploaded file sits.
 * Optional ids tie the request to an application, a workflow or a component workflow.
 */
using Zenlaria.Lms.Api.Enumeration.Document;

namespace Zenlaria.Database.Model
{
    [ExcludeFromCodeCoverage]
    [Table("customer_requested_documents")]
    public class CustomerRequestedDocument
    {
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("customer_id")]
        public uint CustomerId { get; set; }

        /// <summary>
        /// The container, application and file names together locate the upload. All three are
        /// nullable and stay null until a file is recorded.
        /// </summary>
        [Column("uploaded_container_name")]
        public string? UploadedContainerName { get; set; }

        [Column("uploaded_application_name")]
        public string? UploadedApplicationName { get; set; }

        [Column("uploaded_file_name")]
        public string? UploadedFileName { get; set; }

        /// <summary>
        /// Fully qualified because Zenlaria.Lms.Api.Enumeration.Document is also imported.
        /// </summary>
        [Column("ext_doc_type_id")]
        public Zenlaria.Lms.Api.Enumeration.ExternalDocumentType ExternalDocumentType { get; set; }

        [Column("requested_by_user_id")]
        public uint RequestedByUserId { get; set; }

        [Column("requested_datetime")]
        public DateTime RequestedDateTime { get; set; }

        [Column("modified_datetime")]
        public DateTime? ModifiedDateTime { get; set; }

        /// <summary>
        /// Status is stored as the integer doc_status_id and read into the enum by value.
        /// </summary>
        [Column("doc_status_id")]
        public CustomerRequestedDocumentStatus Status { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }

        [Column("received_datetime")]
        public DateTime? ReceivedDateTime { get; set; }

        /// <summary>
        /// This flag is not nullable and defaults to false when not set.
        /// </summary>
        [Column("is_ibv_opted")]
        public bool IsInstantBankVerificationOpted { get; set; }

        [Column("modified_by_id")]
        public uint? ModifiedById { get; set; }

        /// <summary>
        /// ApplicationId and WorkflowId are nullable, so a request can exist without either link.
        /// </summary>
        [Column("application_id")]
        public uint? ApplicationId { get; set; }

        [Column("workflow_id")]
        public uint? WorkflowId { get; set; }

        /// <summary>
        /// IsComponentWorkflow is stored beside ComponentId, which is a nullable string rather than
        /// a numeric id.
        /// </summary>
        [Column("is_component_workflow")]
        public bool IsComponentWorkflow { get; set; }

        [Column("component_id")]
        public string? ComponentId { get; set; }
    }
}
