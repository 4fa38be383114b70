/*
 * Drives the dialog that adds a DMX group or a set of limits. The constructor collects the
 * DmxGroupTyp names and has the view translate them. InitialData then fills the type list box
 * according to the gateway mode and proposes a start channel. Save maps the selected list index to
 * a group type, or to creating four limits, and builds and stores the group through
 * DataConnectorDmx. RefreshTree then either closes the window and redraws the DMX tree, or shows a
 * not-saved notice.
 */
using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Provides the logic to insert
    /// </summary>
    public class AddDmxGroupPresenter
    {
        /// <summary>
        /// The dialog being driven; it supplies the user's selection and start channel and receives
        /// texts and notifications.
        /// </summary>
        private readonly IAddDmxGroup m_View;

        private MainLogic m_MainLogic;
        private DataConnectorDmx m_DConDmx;
        private DataConnector m_DCon;
        private ETTTranslatedTextCollection m_Texte;
        private ContextMenuItem m_ContextMenuT;
        /// <summary>
        /// Display texts of the list box in the order shown; their positions are the indices that
        /// BuildGroupData switches on.
        /// </summary>
        private List<string> m_Typ;

        /// <summary>
        /// Inizialize the Presenter
        /// </summary>
        /// <param name="view">The view object.</param>
        public AddDmxGroupPresenter(IAddDmxGroup view)
        {
            m_View = view;
            m_Typ = new List<string>();

            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            // Registers the presenter with the shared MainLogic instance, which also provides the
            // gateway mode and the tree refresh.
            m_MainLogic.RegisterObject(this);

            m_DConDmx = DataConnectorDmx.GetInstance();
            m_DCon = DataConnector.GetInstance();
            TranslateCollection();
        }

        /// <summary>
        /// Seeds the collection with one key per DmxGroupTyp name and replaces it with the view's
        /// translated version. FillTypeList and TranslateExpressions read their texts from this
        /// result.
        /// </summary>
        private void TranslateCollection()
        {
            m_Texte = new ETTTranslatedTextCollection();

            foreach (DmxGroupTyp t in Enum.GetValues(typeof(DmxGroupTyp)))
            {
                m_Texte.Add(t.ToString());
            }
            m_Texte = m_View.TranslateCollection(m_Texte);
        }

        /// <summary>
        /// Loads initial parameter data.
        /// </summary>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            // Loads the type list and start channel on each call; FillTypeList appends to m_Typ.
            m_ContextMenuT = contextMenuT;
            FillTypeList();
            m_View.BuildListBox(m_Typ.ToArray());
            m_DConDmx = DataConnectorDmx.GetInstance();
            int channal = m_DConDmx.GetFirstFreeDmxGroup();

            // GetFirstFreeDmxGroup returns -1 when it finds no free group, and the dialog then
            // proposes channel 1.
            if (channal != -1)
                m_View.SetStartChannel((UInt16)channal);
            else
                m_View.SetStartChannel(1);
        }

        /// <summary>
        /// Save values
        /// </summary>
        public void Save()
        {
            // Grundannahme: nichts wurde ausgeführt
            bool executed = false;

            // Get selected name
            string groupString = m_View.GetSelListBoxElement();

            // Ein DMX GateWay im normalen Modus kann nur Einzelkanäle und Gruppen als Einstellmöglichkeiten haben, somit sind alle Gruppen bei normalem DMX GateWay automatisch ein Master.
            bool master = false;
            // Any mode other than Master, including Slave, builds groups without a master.
            if (m_MainLogic.DmxGwMode == DmxGatewayMode.Master)
                master = true;

            // Get Selected Listbox index
            int groupIndex = m_View.GetSelListBoxElementIndex();

            // Get start channel
            UInt16 startChannel = m_View.GetStartChannel();

            DmxGroupData groupdata = null;

            // save group information
            BuildGroupData(ref executed, master, groupIndex, startChannel, ref groupdata);

            // Stays null for the limits entry and for an index not handled by the switch; then
            // nothing is added and executed keeps the value set by BuildGroupData.
            if (groupdata != null)
            {
                // Translate Expressions
                TranslateExpressions(groupdata);

                // add to DMX root
                executed = m_DConDmx.DmxRootAddGroup(groupdata);
            }
            // The window only closes on success; otherwise it stays open with a notification.
            RefreshTree(executed);
        }

        /// <summary>
        /// Index meanings depend on the mode because FillTypeList leaves out Dimming in Slave mode.
        /// In master mode index 1 is Dimming, while in the other branch index 1 is already Value
        /// and everything after it moves up by one. The limits entry creates four limits instead of
        /// a group and reports success directly.
        /// </summary>
        private void BuildGroupData(ref bool executed, bool master, int iSelection, ushort startChannel, ref DmxGroupData groupData)
        {
            if (master)
            {
                switch (iSelection)
                {
                    case 0: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.Switch, startChannel, master);
                        break;
                    case 1: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.Dimming, startChannel, master);
                        break;
                    case 2: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.Value, startChannel, master);
                        break;
                    case 3: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.RGB, startChannel, master);
                        break;
                    case 4: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.RGBW, startChannel, master);
                        break;
                    case 5:
                        {
                            // No group data is produced here, so Save skips DmxRootAddGroup and
                            // goes straight to RefreshTree with executed true.
                            m_DConDmx.InitLimits(4);
                            executed = true;
                        }
                        break;
                }
            }
            else
            {
                switch (iSelection)
                {
                    case 0: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.Switch, startChannel, master);
                        break;
                    case 1: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.Value, startChannel, master);
                        break;
                    case 2: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.RGB, startChannel, master);
                        break;
                    case 3: groupData = m_DConDmx.BuildGroup(DmxGroupTyp.RGBW, startChannel, master);
                        break;
                    case 4:
                        {
                            m_DConDmx.InitLimits(4);
                            executed = true;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Adds the translated name of each group type in enum order, except Dimming in Slave mode.
        /// The four-limits entry is only offered in Slave mode and only while the data root has no
        /// limits yet.
        /// </summary>
        private void FillTypeList()
        {
            foreach (DmxGroupTyp g in Enum.GetValues(typeof(DmxGroupTyp)))
            {
                if (!(m_MainLogic.DmxGwMode == DmxGatewayMode.Slave && g == DmxGroupTyp.Dimming))
                    m_Typ.Add(m_Texte.Value(g.ToString()));
            }

            // add 4 limits if none exist yet
            if (m_MainLogic.DmxGwMode == DmxGatewayMode.Slave && m_DCon.GetDataRoot().LimitListe.Count == 0)
            {
                m_Typ.Add(m_Texte.Value(NotifyHelper.Translate("FOUR_LIMITS")));
            }
        }

        /// <summary>
        /// Translate the Expressions according to the selected language.
        /// </summary>
        /// <param name="groupData"></param>
        private void TranslateExpressions(DmxGroupData groupData)
        {
            // Each description is passed through NotifyHelper.Translate first and then looked up
            // in m_Texte.
            groupData.Description = m_Texte.Value(NotifyHelper.Translate(groupData.Description));

            if (groupData.MasterChannel != null)
            {
                groupData.MasterChannel.Description = m_Texte.Value(NotifyHelper.Translate("master"));
            }

            if (groupData.DmxChannelList != null && groupData.DmxChannelList.Count > 0)
            {
                foreach (DmxChannelData channel in groupData.DmxChannelList)
                {
                    // Each channel's description is taken from the name of its channel type, so
                    // any description set by BuildGroup is replaced.
                    channel.Description = m_Texte.Value(NotifyHelper.Translate(channel.ChannelType.ToString()));
                }
            }
        }

        /// <summary>
        /// Refresh the treenodes.
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_View.CloseWindow(); // Close window
                m_MainLogic.RefreshDmxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        /// <summary>
        /// Get the correct size of the DmxGroup.
        /// </summary>
        /// <param name="input">the name of the DmxGroupTyp as string.</param>
        /// <returns>The size of the generell Dmx Group.</returns>
        private UInt16 GetGroupSizeByName(String input)
        {
            String lang = Constants.Default.RGB;
            if (input.Equals(Constants.Default.SWITCH))
            {
                return 3;
            }
            if (input.Equals(Constants.Default.DIMMING))
            {
                return 3;
            }
            if (input.Equals(Constants.Default.VALUE_TYPE))
            {
                return 3;
            }
            if (input.Equals(Constants.Default.RGB))
            {
                return 3;
            }
            if (input.Equals(Constants.Default.RGBW))
            {
                return 4;
            }
            return 0;
        }
    }
}
