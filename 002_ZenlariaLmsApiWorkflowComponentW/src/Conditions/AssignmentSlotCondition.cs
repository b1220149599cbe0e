using System;
using System.Linq;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

/// <summary>
/// A definition of a workflow component.
/// </summary>
[Serializable]
[WorkflowConfiguration("assignment_slot_condition_title", "Tests if the current user matches a selected assignment slot.")]
public class AssignmentSlotCondition : WorkflowCondition, IRequestData
{

	/// <summary>
	/// The assignment slot guid of the component workflow to test. 
	/// </summary>
	public Guid? AssignmentSlotGuid { get; set; }

	/// <summary>
	/// The relationship of the selected assignment slot user to the acting user. 
	/// </summary>
	public AssignmentSlotConditionRelationship? Relationship { get; set; }

	/// <summary>
	/// Set only by the Request callback; evaluation returns false while it is null.
	/// </summary>
	private ExtendedSlotDataResponse? response;

	/// <summary>
	/// Default constructor
	/// </summary>
	public AssignmentSlotCondition()
	{

	}

	/// <summary>
	/// Evaluates the condition with the acting user and the selected relationship.
	/// </summary>
	public override bool EvaluateCondition()
	{
		// Any missing input fails the condition, including the negated relationships, so
		// AssignedToOther is false rather than true when the acting user is unknown.
		if (response == null || response.ActingUserId == null || (AssignmentSlotGuid == null || Relationship == null)) return false;

		// Negated relationships are the plain inverse of the positive checks, so a null
		// AssignedUserId makes AssignedToOther true.
		return Relationship switch
		{
			AssignmentSlotConditionRelationship.AssignedToSelf => IsAssignedToActingUser(),
			AssignmentSlotConditionRelationship.TeamSupervisor => IsMemberOfTeam(true),
			AssignmentSlotConditionRelationship.TeamMember => IsMemberOfTeam(false),
			AssignmentSlotConditionRelationship.AssignedToOther => !IsAssignedToActingUser(),
			AssignmentSlotConditionRelationship.NotTeamSupervisor => !IsMemberOfTeam(true),
			AssignmentSlotConditionRelationship.NotTeamMember => !IsMemberOfTeam(false),
			_ => false,
		};
	}

	/// <summary>
	/// Determines if the current acting user is assigned to the work item. 
	/// </summary>
	/// <exception cref="NullReferenceException"></exception>
	private bool IsAssignedToActingUser()
	{
		if (response == null)
			throw new NullReferenceException("Response from data provider has not been set");

		// An unassigned slot never matches the acting user.
		if (response.AssignedUserId == null)
			return false;

		return response.ActingUserId == response.AssignedUserId;
	}

	/// <summary>
	/// Determines if the current acting user is a team member of the assigned user of the work item.
	/// </summary>
	/// <param name="matchSupervisor">The team member or team supervisor relationship of the acting user.</param>
	/// <exception cref="NullReferenceException"></exception>
	private bool IsMemberOfTeam(bool matchSupervisor)
	{
		if (response == null)
			throw new NullReferenceException("Response from data provider has not been set");

		if (matchSupervisor)
		{
			// ActingUserId is non-null here because EvaluateCondition returns early when it is
			// null.
			if (response.SupervisorUserIds.Contains(response.ActingUserId!.Value))
				return true;
		}
		else
		{
			if (response.MemberUserIds.Contains(response.ActingUserId!.Value))
				return true;
		}

		return false;
	}

	public void Request(IRequestBuilder requestBuilder)
	{
		// Only the instance is checked; the request is sent even when AssignmentSlotGuid is null.
		if (InstanceProperties == null) return;

		var slotRequest = new ExtendedSlotDataRequest
		{
			CompanyId = InstanceProperties.CompanyId,
			WorkflowId = InstanceProperties.WorkflowId,
			WorkflowAssignmentSlotGuid = AssignmentSlotGuid!
		};

		requestBuilder.Request(slotRequest).Receive<ExtendedSlotDataResponse>(response =>
		{
			this.response = response;
		});
	}

}
