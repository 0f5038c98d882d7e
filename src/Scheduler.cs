/// <summary>
/// AlarmStore only creates one; nothing in the program calls it yet.
/// </summary>
public sealed class Scheduler
{
}
