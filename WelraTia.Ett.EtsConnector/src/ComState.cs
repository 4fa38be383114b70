namespace WelraTia.Ett.EtsConnector
{
    /// <summary>
    /// Status of a sync message. The member name is sent as text in the frame and read back with
    /// Enum.Parse, so the names are the wire format; None is the status of a new message.
    /// </summary>
    public enum ComState
    {
        None,
        Empty,
        Processing,
        SyncRequest,
        ProjectData,
        ProjectDataSrv,
        Confirm,
        Canceled,
        Failure,
        ConFailure
    }
}
