/// <summary>
/// Two values: OpenGameNoviceGuideModule is 0 and RunMainLineTaskAutoFindRoad is 1.
/// </summary>
public enum GameNoviceGuideInvokeMethod
{
	OpenGameNoviceGuideModule,
	RunMainLineTaskAutoFindRoad
}
