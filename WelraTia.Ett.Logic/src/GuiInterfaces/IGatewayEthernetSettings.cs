using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Ethernet settings of the gateway (name, DHCP/BootP, address, mask, gateway).
  /// </summary>
  public interface IGatewayEthernetSettings
  {
    bool Transmit { get; set; }
    bool Dhcp { get; set; }
    bool BootP { get; set; }
    string GwName { get; set; }
    string IpAddress { get; set; }
    string Mask { get; set; }
    string IpGateway { get; set; }
    void ShowNotification(string text, string caption);
    void RemoteTextTranslator(ETTTranslatedTextCollection _Texte, string _RegionName);
  }
}
