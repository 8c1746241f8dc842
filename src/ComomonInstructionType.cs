/// <summary>
/// Three values, 44, 45 and 46; nothing below 44 is named.
/// </summary>
public enum ComomonInstructionType
{
	PetMainView = 44,
	PetFormationView,
	PetCombinationView
}
