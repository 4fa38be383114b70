namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Told by the DMX tree presenter when its selection changed.
  /// </summary>
  public interface IDmxObserver
  {
    void DmxNotification();
  }
}
