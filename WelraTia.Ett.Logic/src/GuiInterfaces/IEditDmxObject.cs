using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Edit view for a KNX object of a channel: number, length, type, priority and the flags.
  /// </summary>
  public interface IEditDmxObject
  {
    ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection c);
    void SetComunicationFlag(bool flag);
    void SetReadFlag(bool flag);
    void SetReadOnInitFlag(bool flag);
    void SetTransmitFlag(bool flag);
    void SetUpdateFlag(bool flag);
    void SetWriteFlag(bool flag);
    bool GetComunicationFlag();
    bool GetReadFlag();
    bool GetReadOnInitFlag();
    bool GetTransmitFlag();
    bool GetUpdateFlag();
    bool GetWriteFlag();
    void SetLenth(String text);
    void SetDatatype(String text);
    void SetPriority(String text);
    string ObjectNumber { set; }
    void CloseWindow();
    void showNotification(String p);
  }
}
