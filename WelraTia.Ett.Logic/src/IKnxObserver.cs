namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Told by the KNX tree presenter when its selection changed.
  /// </summary>
  public interface IKnxObserver
  {
    void KnxNotification();
  }
}
