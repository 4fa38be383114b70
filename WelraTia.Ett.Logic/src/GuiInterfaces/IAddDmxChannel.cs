/*
 * View contract for adding a DMX channel. Logic code sets and reads the name, fills the channel
 * list and reads its selected index, enables the list, shows notifications, translates texts and
 * closes the window.
 */
using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IAddDmxChannel
  {
    String GetName();
    void SetName(String name);
    void CloseWindow();

    String GetDmxChannel();
    void SetDmxChannel(String[] channel);
    int GetDmxChannelIndex();


    void showNotification(String p);
    void EnableList(bool value);

    ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection m_Texte);
    void TranslateNotifications(ETTTranslatedTextCollection texte, string RegionName, string nameSpace);
  }
}
