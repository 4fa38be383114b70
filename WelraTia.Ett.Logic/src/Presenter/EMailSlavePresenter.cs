/*
 * Shows and stores which e-mail setting each slave slot sends on switch off and on. Init runs from
 * the constructor: it fills the combobox with translated EmailTypes names and turns each slot's
 * setting reference into a view index. Save reverses that mapping. Index 0 means no setting, and
 * index k means settings entry k-1.
 */
using System;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// EMail Präsenter für den Slave.
    /// </summary>
    public class EMailSlavePresenter
    {
        private IEmailSlave m_View;
        private DataConnector m_DCon;

        /// <summary>
        /// C/TOR
        /// </summary>
        /// <param name="view">E-Slave Interface.</param>
        public EMailSlavePresenter(IEmailSlave view)
        {
            m_View = view;

            m_DCon = DataConnector.GetInstance();
            Init();
        }

        /// <summary>
        /// No checks are made, so this always reports the input as consistent.
        /// </summary>
        public bool CheckConsistancy()
        {
            return true;
        }


        private void Init()
        {
            m_View.ComboboxEMail = TranslateArray(Enum.GetNames(typeof(EmailTypes)));

            var emailData = m_DCon.GetDataRoot().EMailDatas;
            //1. Holen wir uns alle angelegten EMail-Einstellungen
            EMailSettings[] emailsettings = emailData.EMailSettingArray;
            //2. Holen wir uns alle EMail-SlaveParameter
            EMailSlaveParams[] slaveparam = emailData.EMailSlaveParamsArray;

            // Slot i of these arrays mirrors slave parameter i and stays 0 when no setting
            // matches.
            int[] selectedIndexOFF = new int[4];
            int[] selectedIndexON = new int[4];
            int[] selectedIndexOpenCon = new int[5];

            for (int i = 0; i < slaveparam.Length; i++)
            {
                if (slaveparam[i].SwitchOff != null)
                {
                    for (int j = 0; j < emailsettings.Length; j++)
                    {
                        // If several settings match, the last one wins. For example, a match at
                        // position 2 stores index 3, leaving 0 free for none.
                        if (slaveparam[i].SwitchOff == emailsettings[j])
                        {
                            selectedIndexOFF[i] = j + 1;
                        }
                    }
                }
                if (slaveparam[i].SwitchOn != null)
                {
                    for (int j = 0; j < emailsettings.Length; j++)
                    {
                        if (slaveparam[i].SwitchOn == emailsettings[j])
                        {
                            selectedIndexON[i] = j + 1;
                        }
                    }
                }
            }
            m_View.SwitchOff = selectedIndexOFF;
            m_View.SwitchOn = selectedIndexON;
        }

        /// <summary>
        /// Persistiert die EMail-Einstellungen.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            EMailSlaveParams[] SlaveParamArr = m_DCon.GetDataRoot().EMailDatas.EMailSlaveParamsArray;
            EMailSettings[] settingsArr = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;

            // Exactly four slots are written back. For example, view index 3 selects
            // settingsArr[2], and 0 clears the reference to null.
            for (int i=0; i < 4; ++i)
            {
                if (m_View.SwitchOff[i] == 0)
                    SlaveParamArr[i].SwitchOff = null;
                else
                    SlaveParamArr[i].SwitchOff = settingsArr[m_View.SwitchOff[i] - 1];

                if (m_View.SwitchOn[i] == 0)
                    SlaveParamArr[i].SwitchOn = null;
                else
                    SlaveParamArr[i].SwitchOn = settingsArr[m_View.SwitchOn[i] - 1];
            }
            // Runs only after all four slots are assigned, and Save then returns true.
            m_DCon.EmailDataSaved();
            return true;
        }

        /// <summary>
        /// Translates in place, so the caller's array is overwritten and the same array is
        /// returned.
        /// </summary>
        private string[] TranslateArray(string[] inArray)
        {
            for (int i = 0; i < inArray.Length; i++)
            {
                inArray[i] = NotifyHelper.Translate(inArray[i]);
            }
            return inArray;
        }

    }
}
