/// <summary>
/// Declares no members; ALViewController's alert-window callbacks receive an instance of it as
/// their argument.
/// </summary>
public class ALAlertWindow
{
}
