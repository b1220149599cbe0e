/*
 * Relationships an assignment slot condition can test; AssignedToSelf is zero.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

public enum AssignmentSlotConditionRelationship
{
	AssignedToSelf,
	TeamSupervisor,
	TeamMember,
	AssignedToOther,
	NotTeamSupervisor,
	NotTeamMember
}
