/*
 * Lets the user pick which configured e-mail setting, if any, is used for bus voltage loss,
 * restart and communication failure. Combo index 0 means none, and index i + 1 stands for
 * m_SettingsArray[i]. The constructor reads the three current settings from the data root, fills
 * the combo items and preselects them through Init. Save writes the selections back to the data
 * root.
 */
using System;

using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Logic.Presenter
{
  public class EmailGeneralPresenter
  {

    IEmailGeneral m_View;
    private DataConnector m_DCon;
    private EMailSettings m_MailVoltage;
    private EMailSettings m_MailRestart;
    private EMailSettings m_MailComunication;
    /// <summary>
    /// Configured settings in the order the combo indices map onto, offset by one for the leading
    /// none entry.
    /// </summary>
    private EMailSettings[] m_SettingsArray;

    public EmailGeneralPresenter(IEmailGeneral view)
    {
      m_View = view;
      m_DCon = DataConnector.GetInstance();
      m_SettingsArray = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;
      m_MailVoltage = m_DCon.GetDataRoot().EMailDatas.BusVoltageLossEvent;
      m_MailRestart = m_DCon.GetDataRoot().EMailDatas.RestartEvent;
      m_MailComunication = m_DCon.GetDataRoot().EMailDatas.ComunicationFailureEvent;

      m_View.ComboBoxValues = TranslateArray(Enum.GetNames(typeof(EmailTypes)));
      Init();
    }

    public bool Save()
    {
      // A negative index leaves the stored setting unchanged and 0 clears it; index 2, for
      // example, stores m_SettingsArray[1]. The same rule repeats for the other two events.
      if (m_View.ComboBoxVoltageLossSelectedIndex > 0)
      {
        m_DCon.GetDataRoot().EMailDatas.BusVoltageLossEvent = m_SettingsArray[m_View.ComboBoxVoltageLossSelectedIndex - 1];
      }
      else if (m_View.ComboBoxVoltageLossSelectedIndex == 0)
      {
        m_DCon.GetDataRoot().EMailDatas.BusVoltageLossEvent = null;
      }

      if (m_View.ComboBoxRestartSelectedIndex > 0)
      {
        m_DCon.GetDataRoot().EMailDatas.RestartEvent = m_SettingsArray[m_View.ComboBoxRestartSelectedIndex - 1];
      }
      else if (m_View.ComboBoxRestartSelectedIndex == 0)
      {
        m_DCon.GetDataRoot().EMailDatas.RestartEvent = null;
      }

      if (m_View.ComboBoxComunicationFailureSelectedIndex > 0)
      {
        m_DCon.GetDataRoot().EMailDatas.ComunicationFailureEvent = m_SettingsArray[m_View.ComboBoxComunicationFailureSelectedIndex - 1];
      }
      else if (m_View.ComboBoxComunicationFailureSelectedIndex == 0)
      {
        m_DCon.GetDataRoot().EMailDatas.ComunicationFailureEvent = null;
      }
      return true;
    }

    private void Init()
    {
      int selectedIndex;

      if (m_MailVoltage != null)
      {
        selectedIndex = SelectedMail(m_MailVoltage);
        if (selectedIndex != -1) m_View.ComboBoxVoltageLossSelectedIndex = selectedIndex;
      }

      if (m_MailRestart != null)
      {
        selectedIndex = SelectedMail(m_MailRestart);
        if (selectedIndex != -1) m_View.ComboBoxRestartSelectedIndex = selectedIndex;
      }

      if (m_MailComunication != null)
      {
        selectedIndex = SelectedMail(m_MailComunication);
        if (selectedIndex != -1) m_View.ComboBoxComunicationFailureSelectedIndex = selectedIndex;
      }
    }

    /// <summary>
    /// Returns the first position whose entry equals settings, plus one to skip the none entry, or
    /// -1 when nothing matches, in which case Init leaves that combo as it was.
    /// </summary>
    private int SelectedMail(EMailSettings settings)
    {
      for (int i = 0; i < m_SettingsArray.Length; ++i)
      {
        if (m_SettingsArray[i] == settings) return i + 1;
      }
      return -1;
    }
    /// <summary>
    /// Translates in place: the returned array is the same one passed in, now holding the
    /// translated names.
    /// </summary>
    private string[] TranslateArray(string[] inArray)
    {
      for (int i = 0; i < inArray.Length; ++i)
      {
        inArray[i] = NotifyHelper.Translate(inArray[i]);
      }
      return inArray;
    }
  }
}
