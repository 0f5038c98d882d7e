/// <summary>
/// Internal plays the alarm's media; External starts it as a program.
/// </summary>
public enum AlarmActionType
{
	Internal,
	External
}
