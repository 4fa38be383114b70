using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Status bar: mode, dirty mark, object and connection counters, gateway address.
  /// </summary>
  public interface IInfoView
  {
    bool Dirty { set; }
    string StatusMode { set; }
    int KNXObjects { set; }
    int KNXConnections { set; }
    int DmxMasterConnections { set; }
    bool MasterInfoVisible { set; }
    string IPAddr { set; }
    string Info { set; }
    void Translate(string _Name, ETTTranslatedTextCollection _Texte);
  }
}
