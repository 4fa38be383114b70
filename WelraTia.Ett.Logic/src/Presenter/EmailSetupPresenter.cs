/*
 * Shows and edits three outgoing mail setting slots kept in the shared data root. The constructor
 * first tells the view whether the DMX gateway runs in Master mode, then copies each slot's port,
 * minimum delay, host, user, password, sender, receiver and subject into the view's numbered
 * fields. Save copies the same fields back from the view into the slots. In both directions the
 * view's first, second and third field sets map to array indices 0, 1 and 2.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Dmx;

namespace WelraTia.Ett.Logic.Presenter
{
    public class EmailSetupPresenter
    {
        
        #region Variables

        /// <summary>
        /// The view, main logic and data connector are fixed at construction; the logic and
        /// connector come from their shared GetInstance accessors.
        /// </summary>
        private IEmailSetup m_View;
        private IMainLogic m_Logic;
        private DataConnector m_DCon;

        #endregion Variables

        #region Constructor

        public EmailSetupPresenter(IEmailSetup view)
        {
            m_View = view;
            m_Logic = MainLogic.GetInstance;
            m_DCon = DataConnector.GetInstance();

            // Every mode other than Master sets IsMaster to false.
            if (m_Logic.DmxGwMode == DmxGatewayMode.Master)
            {
                view.IsMaster = true;
            }
            else
            {
                view.IsMaster = false;
            }
            // InitSetupData runs after IsMaster is set, so the view's fields are filled only once
            // its master state is known.
            InitSetupData();
        }

        #endregion Constructor

        #region private methodes

        private void InitSetupData()
        {
            // Reads slots 0 to 2 directly, so the array must hold at least three entries or the
            // indexing throws IndexOutOfRangeException.
            EMailSettings[] eMail = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;

            m_View.NumericUpDownPort1Value = eMail[0].Port;
            m_View.NumericUpDownPort2Value = eMail[1].Port;
            m_View.NumericUpDownPort3Value = eMail[2].Port;

            m_View.NumericUpDownMinDelay1Value = eMail[0].MinDelay;
            m_View.NumericUpDownMinDelay2Value = eMail[1].MinDelay;
            m_View.NumericUpDownMinDelay3Value = eMail[2].MinDelay;

            m_View.TextBoxHost1Text = eMail[0].Host;
            m_View.TextBoxHost2Text = eMail[1].Host;
            m_View.TextBoxHost3Text = eMail[2].Host;

            m_View.TextBoxUser1Text = eMail[0].User;
            m_View.TextBoxUser2Text = eMail[1].User;
            m_View.TextBoxUser3Text = eMail[2].User;
 
            m_View.TextBoxPassword1Text = eMail[0].Password;
            m_View.TextBoxPassword2Text = eMail[1].Password;
            m_View.TextBoxPassword3Text = eMail[2].Password;

            m_View.TextBoxSender1Text = eMail[0].Sender;
            m_View.TextBoxSender2Text = eMail[1].Sender;
            m_View.TextBoxSender3Text = eMail[2].Sender;

            m_View.TextBoxReceiver1Text = eMail[0].Receiver;
            m_View.TextBoxReceiver2Text = eMail[1].Receiver;
            m_View.TextBoxReceiver3Text = eMail[2].Receiver;

            m_View.TextBoxSubject1Text = eMail[0].Subject;
            m_View.TextBoxSubject2Text = eMail[1].Subject;
            m_View.TextBoxSubject3Text = eMail[2].Subject;

        }

        #endregion private methodes

        #region public methodes

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // Writes into the same EMailSettings entries the data root holds, so changes land in
            // place; no field is checked before it is stored.
            EMailSettings[] eMail = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;

            eMail[0].Port = m_View.NumericUpDownPort1Value;
            eMail[1].Port = m_View.NumericUpDownPort2Value;
            eMail[2].Port = m_View.NumericUpDownPort3Value;

            eMail[0].MinDelay = m_View.NumericUpDownMinDelay1Value;
            eMail[1].MinDelay = m_View.NumericUpDownMinDelay2Value;
            eMail[2].MinDelay = m_View.NumericUpDownMinDelay3Value;


            eMail[0].Host = m_View.TextBoxHost1Text;
            eMail[1].Host = m_View.TextBoxHost2Text;
            eMail[2].Host = m_View.TextBoxHost3Text;

            eMail[0].User = m_View.TextBoxUser1Text;
            eMail[1].User = m_View.TextBoxUser2Text;
            eMail[2].User = m_View.TextBoxUser3Text;

            eMail[0].Password = m_View.TextBoxPassword1Text;
            eMail[1].Password = m_View.TextBoxPassword2Text;
            eMail[2].Password = m_View.TextBoxPassword3Text;

            eMail[0].Sender = m_View.TextBoxSender1Text;
            eMail[1].Sender = m_View.TextBoxSender2Text;
            eMail[2].Sender = m_View.TextBoxSender3Text;

            eMail[0].Receiver = m_View.TextBoxReceiver1Text;
            eMail[1].Receiver = m_View.TextBoxReceiver2Text;
            eMail[2].Receiver = m_View.TextBoxReceiver3Text;

            eMail[0].Subject = m_View.TextBoxSubject1Text;
            eMail[1].Subject = m_View.TextBoxSubject2Text;
            eMail[2].Subject = m_View.TextBoxSubject3Text;

            // Returns true on every call, since nothing here can reject the input.
            return true;
        }

        #endregion public methodes

    }
}
