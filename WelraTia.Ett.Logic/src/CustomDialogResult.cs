/*
 * Dialog outcomes. GatewayModeSelectorPresenter acts on Yes, No and Cancel from its save prompt.
 */
namespace WelraTia.Ett.Logic
{
  public enum CustomDialogResult
  {
    None = 0,
    OK = 1,
    Cancel = 2,
    Abort = 3,
    Retry = 4,
    Ignore = 5,
    Yes = 6,
    No = 7
  }
}
