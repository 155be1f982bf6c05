namespace Mass.Interface
{
    /// <summary>
    /// What the rest of the game may ask of the Mass manager.
    /// </summary>
    public interface IMassManager
    {
        void OpenUI(MassPanelType panel_type);
    }
}
