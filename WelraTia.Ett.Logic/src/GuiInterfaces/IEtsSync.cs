using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// ETS synchronisation view: progress, info text and the two buttons. Called from socket threads.
  /// </summary>
  public interface IEtsSync
  {
    void TranslateInfoTexte(ETTTranslatedTextCollection texte, string region, string name);
    void RefreshInfo(int progress, string text);
    void RefreshRedInfo(int progress, string text);
    void ShowNotification(string text, string caption);
    bool EnableCloseButton { set; }
    bool EnableOkButton { set; }
  }
}
