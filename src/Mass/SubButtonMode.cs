namespace Mass
{
    /// <summary>
    /// Which of a player row's buttons shows.
    /// </summary>
    public enum SubButtonMode
    {
        SubButtonModeFollow,
        SubButtonModeInvite,
        SubButtonModeJoin,
        SubButtonModeLeave,
        SubButtonModeInvited,
    }
}
