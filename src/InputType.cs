/// <summary>
/// Which input a player uses.
/// </summary>
public enum InputType
{
    Controller,
    Keyboard,
    Any,
}
