namespace WelraTia.Ett.Data
{
    /// <summary>
    /// Told by a BaseDataConnector whenever the dirty flag of the project data changes.
    /// </summary>
    public interface IDirtyFlagObserver
    {
        void SetDirtyFlag(bool flag);
    }
}
