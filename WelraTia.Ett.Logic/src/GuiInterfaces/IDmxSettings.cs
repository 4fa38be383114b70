/*
 * View contract for DMX sending settings. The Min and Max properties are write-only bounds for the
 * editable values, and RampTimeBaseInit supplies the choices whose selected position is
 * RampTimeBaseIndex.
 */
using System;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  public interface IDmxSettings
  {
    int SendingChannelQuantMin { set; }
    int SendingChannelQuantMax { set; }
    int DelayMin { set; }
    int DelayMax { set; }
    int RampTimeBaseIndex { get; set; }
    ushort Delay { get; set; }
    ushort SendingChannelQuant { get; set; }
    void CloseWindow();
    void ShowNotification(String p);
    String[] RampTimeBaseInit { set; }
    ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection m_Texte);
  }
}
