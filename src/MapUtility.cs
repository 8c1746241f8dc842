
/// <summary>
/// Four periods from 0 to 3, with aliases Day and Dust; weather runs 0 to 4.
/// </summary>
public enum EnvPeriod
{
	Dawn,
	Daylight,
	Sunset,
	Night,
	Day = Daylight,
	Dust = Sunset
}
public enum EnvWeather
{
	Sunday,
	Cloudy,
	Raining,
	Snowing,
	Sandstorm
}
