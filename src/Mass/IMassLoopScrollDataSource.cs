namespace Mass
{
    /// <summary>
    /// Feeds a MassLoopScrollView: one row for each data object.
    /// </summary>
    public interface IMassLoopScrollDataSource
    {
        int GetDataCount();

        object GetDataObject(int index);
    }
}
