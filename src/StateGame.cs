/// <summary>
/// Type of MainMenuManager.state. No script reads or sets a state yet, so it has no members.
/// </summary>
public enum StateGame
{
}
