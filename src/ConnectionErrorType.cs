/// <summary>
/// Why going online failed.
/// </summary>
public enum ConnectionErrorType
{
    InvalidVersion,
    NoConnection,
    TimeOut,
    Unknown
}
