namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains the request for extended workflow slot user data.
    /// </summary>
    public class ExtendedSlotDataRequest
    {
        /// <summary>
        /// Company Id
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Workflow unique ID
        /// </summary>
        public uint? WorkflowId { get; set; }

        /// <summary>
        /// Assignment Slot unique ID
        /// </summary>
        public Guid? WorkflowAssignmentSlotGuid { get; set; }
    }
}
