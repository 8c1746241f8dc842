/// <summary>
/// Four trigger reasons from 0 to 3; Start is the zero default.
/// </summary>
public enum GMRoleAttributeTriggerReason
{
	Start,
	CompleteTask,
	LevelUp,
	PropertyChange
}
