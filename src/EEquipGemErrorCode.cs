/// <summary>
/// Eleven codes from 0 to 10; Success is 0, which is also the default value.
/// </summary>
public enum EEquipGemErrorCode
{
	Success,
	NotOpen,
	ParamsError,
	NotActived,
	ServerException,
	ConfigError,
	NotMeetAdvanceCond,
	LevelIsFull,
	MaterialNotEnough,
	DbFailed,
	JinBiNotEnough
}
