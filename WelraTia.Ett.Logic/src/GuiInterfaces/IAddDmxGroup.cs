/*
 * View contract for adding a DMX group: a type list read back by text or index, a start channel
 * that is set and read, enabling of the UI, and closing.
 */
using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IAddDmxGroup
  {
    void BuildListBox(String[] typArray);
    void showNotification(String p);

    void EnableUi(bool bol);
    String GetSelListBoxElement();
    void SetStartChannel(ushort p);
    void CloseWindow();
    ushort GetStartChannel();
    int GetSelListBoxElementIndex();
    ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection m_Texte);
  }
}
