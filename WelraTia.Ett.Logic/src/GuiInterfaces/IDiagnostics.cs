using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Device diagnostics view showing version and addresses.
  /// </summary>
  public interface IDiagnostics
  {
	  /// <summary>
	  /// Ermittelt oder setzt den Wert der angezeigten Geräte-Version.
	  /// </summary>
    
	  string Version { get; set; }
    /// <summary>
    /// Ermittelt oder setzt den Wert der angezeigten IP-Adresse.
    /// </summary>
    
    string IpAddr { get; set; }

    /// <summary>
    /// Ermittelt oder setzt den Wert der angezeigten Mac-Adresse.
    /// </summary>
    
    string MacAddr { get; set; }
    
    void RemoteTextTranslator(ETTTranslatedTextCollection _Texte, String RegionName);
    /// <summary>
    /// Shows the busy cursor while a device call is running.
    /// </summary>
    void BusyMouse(bool isBusy);
    void EnableRestartControl(bool enabled);
  }
}
