/*
 * Checks WorkflowStatus lookups and its flag-based lists. Also checks that WorkflowStatus,
 * WorkflowStepStatus and WorkflowInstanceProperties keep their values through JSON with both
 * Newtonsoft.Json and System.Text.Json. Statuses are compared field by field as tuples, so the
 * results do not depend on how these types define equality.
 */
using Newtonsoft.Json;
using Xunit;
using Zenlaria.Shared.Workflow.Models;
using Stj = System.Text.Json.JsonSerializer;

namespace Zenlaria.Models.Tests;

public class WorkflowStatusTests
{
    [Theory]
    [InlineData(5u, "Approved for Funding", true, true)]
    [InlineData(9u, "Expired", true, false)]
    [InlineData(13u, "Funding Error", false, false)]
    [InlineData(0u, "New", false, false)]
    [InlineData(99u, "New", false, false)]
    public void FromStatusIdGivesTheKnownStatusOrNew(uint statusId, string displayName, bool isClosed, bool isFinished)
    {
        var status = WorkflowStatus.FromStatusId(statusId);

        Assert.Equal(displayName, status.DisplayName);
        Assert.Equal(isClosed, status.IsClosed);
        Assert.Equal(isFinished, status.IsFinished);
    }

    [Fact]
    public void OpenAndDefaultVisibleStatusesFollowTheirFlags()
    {
        Assert.DoesNotContain(WorkflowStatus.GetOpen(), s => s.IsClosed);
        // The count is fixed at 10, so adding a status or changing one's IsClosed flag breaks this
        // check.
        Assert.Equal(10, WorkflowStatus.GetOpen().Length);
        Assert.Contains(WorkflowStatus.LoanFundingStatuses.LoanApprovedForFunding, WorkflowStatus.GetDefaultVisible());
        Assert.DoesNotContain(WorkflowStatus.General.Completed, WorkflowStatus.GetDefaultVisible());
    }

    [Fact]
    public void StatusesComeBackWholeFromJson()
    {
        var status = WorkflowStatus.LoanFundingStatuses.PendingESign;
        var step = WorkflowStepStatus.Skipped;

        // Each JSON text from one serializer is read back by both, giving four round trips per
        // status and checking that the two formats are interchangeable.
        foreach (var json in new[] { JsonConvert.SerializeObject(status), Stj.Serialize(status) })
        {
            AssertSame(status, JsonConvert.DeserializeObject<WorkflowStatus>(json));
            AssertSame(status, Stj.Deserialize<WorkflowStatus>(json));
        }

        foreach (var json in new[] { JsonConvert.SerializeObject(step), Stj.Serialize(step) })
        {
            Assert.Equal((step.StatusId, step.DisplayName, step.IsComplete, step.IsSkipped, step.LocalizationToken),
                FromStep(JsonConvert.DeserializeObject<WorkflowStepStatus>(json)));
            Assert.Equal((step.StatusId, step.DisplayName, step.IsComplete, step.IsSkipped, step.LocalizationToken),
                FromStep(Stj.Deserialize<WorkflowStepStatus>(json)));
        }
    }

    [Fact]
    public void InstancePropertiesKeepTheStatusAndPrimaryAttachmentsThroughJson()
    {
        var properties = new WorkflowInstanceProperties { WorkflowStatus = WorkflowStatus.General.InProgress };
        properties.AppendAttachmentPoint(Lms.Api.Enumeration.Workflow.WorkflowAttachmentType.CustomerId, 7);
        // Two customer points are appended; the check below expects the last one, 8, to surface as
        // CustomerId.
        properties.AppendAttachmentPoint(Lms.Api.Enumeration.Workflow.WorkflowAttachmentType.CustomerId, 8);

        // Only Newtonsoft.Json is used for the properties round trip.
        var copy = JsonConvert.DeserializeObject<WorkflowInstanceProperties>(JsonConvert.SerializeObject(properties))!;

        Assert.Equal(8u, copy.CustomerId);
        // No loan point was appended, so LoanId stays null.
        Assert.Null(copy.LoanId);
        AssertSame(WorkflowStatus.General.InProgress, copy.WorkflowStatus);
    }

    /// <summary>
    /// Compares all eight public fields at once, so one failure message shows every mismatch.
    /// </summary>
    private static void AssertSame(WorkflowStatus expected, WorkflowStatus actual)
    {
        Assert.Equal(
            (expected.StatusId, expected.DisplayName, expected.IsOutstanding, expected.CanExpire, expected.IsClosed,
                expected.IsFinished, expected.LocalizationToken, expected.IsDefaultVisibleInQueue),
            (actual.StatusId, actual.DisplayName, actual.IsOutstanding, actual.CanExpire, actual.IsClosed,
                actual.IsFinished, actual.LocalizationToken, actual.IsDefaultVisibleInQueue));
    }

    /// <summary>
    /// Packs the five step fields in the same order as the expected tuples in
    /// StatusesComeBackWholeFromJson.
    /// </summary>
    private static (uint, string, bool, bool, string) FromStep(WorkflowStepStatus s)
        => (s.StatusId, s.DisplayName, s.IsComplete, s.IsSkipped, s.LocalizationToken);
}
