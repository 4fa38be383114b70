using System;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Presenter for the dialog that adds a channel to a DMX group, either as a normal channel or
    /// as the group's master channel.
    /// </summary>
    public class AddDmxChannelPresenter
    {
        /// <summary>
        /// Verweis auf Schnttstelle der DMX-Kanal-Ansicht.
        /// </summary>
        private IAddDmxChannel m_View;

        /// <summary>
        /// Die MainLogic
        /// </summary>
        private MainLogic m_MainLogic;

        /// <summary>
        /// Die bei einem Doubleclick ausgelöste Aktion.
        /// </summary>
        private ContextMenuItem m_ContextMenuT;

        /// <summary>
        /// Das Classenobjekt des <see cref="DataConnectorDmx"/>.
        /// </summary>
        private DataConnectorDmx m_DConDmx;

        /// <summary>
        /// Speichert die übersetzten Texte .. um bei der Combobox .. mehrfachaufruf zu vermeiden.
        /// </summary>
        private ETTTranslatedTextCollection m_Texte;

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public AddDmxChannelPresenter(IAddDmxChannel dmxChannel)
        {
            m_View = dmxChannel;

            m_MainLogic = (MainLogic)(MainLogic.GetInstance);

            m_MainLogic.RegisterObject(this);

            m_DConDmx = DataConnectorDmx.GetInstance();

            // Text übersetzen.
            TranslateOtherText();
            // The enum names are translated once here and reused by InitialData for every opening.
            TranslateCollection();
        }

        /// <summary>
        /// Sammelt die Übersetzung für die Typenkollektion.
        /// </summary>
        private void TranslateCollection()
        {
            m_Texte = new ETTTranslatedTextCollection();
            foreach (var item in Enum.GetValues(typeof(DmxChannelType)))
            {
                m_Texte.Add(item.ToString());
            }
            
            m_Texte = m_View.TranslateCollection(m_Texte);
        }

        /// <summary>
        /// Da die Views zu doof sind für eine einzelnen übersetzung, ... müssen wir da hier rann.
        /// </summary>
        internal void TranslateOtherText()
        {
            ETTTranslatedTextCollection notifyTextCollection = new ETTTranslatedTextCollection();
            notifyTextCollection.Add("NOT_SAVED_NOTIFICATION");
            notifyTextCollection.Add("INIT_PROBLEM");
            notifyTextCollection.Add("PLEASE_SELECT");
            m_View.TranslateNotifications(notifyTextCollection, "NotificationRegion", "NotificationText");

            ETTTranslatedTextCollection printerTextCollection = new ETTTranslatedTextCollection();
            printerTextCollection.Add("Page");
            printerTextCollection.Add("PrinterRegion");
            printerTextCollection.Add("PrinterText");

            printerTextCollection.Add("START_CHANNEL");
            printerTextCollection.Add("CHANNEL_QUANTITY");
            printerTextCollection.Add("DMX_GROUPS");
            printerTextCollection.Add("DIMMING");
            printerTextCollection.Add("DOWN");
            printerTextCollection.Add("UP");
            printerTextCollection.Add("SCHALTEN");
            printerTextCollection.Add("WERT_0");
            printerTextCollection.Add("WERT_1");
            printerTextCollection.Add("VALUE");
            printerTextCollection.Add("MIN");
            printerTextCollection.Add("MAX");
            printerTextCollection.Add("INITIAL_VALUE");
            printerTextCollection.Add("TRANSMITTING_ADDRESS");
            printerTextCollection.Add("PRIORITY");
            printerTextCollection.Add("LENGTH");
            printerTextCollection.Add("DATA_TYPE");
            printerTextCollection.Add("DMX_GROUP");
            printerTextCollection.Add("MASTER_CHANNEL");
            printerTextCollection.Add("DMX_CHANNEL");
            printerTextCollection.Add("PROJECT_SETTINGS");
            printerTextCollection.Add("GATEWAY_MODE");
            printerTextCollection.Add("PHYS_ADDRESS");
            printerTextCollection.Add("IP_ADDRESS");
            printerTextCollection.Add("FLAGS");
            printerTextCollection.Add("KNX_OBJECTS");
            printerTextCollection.Add("KNX_GR_ADDR");
            printerTextCollection.Add("DMX_GATE_3");
            m_View.TranslateNotifications(printerTextCollection, "PrinterRegion", "PrinterText");
        }



        /// <summary>
        /// Setzt die Initialdaten in die View.
        /// </summary>
        /// <param name="contextMenuT">
        /// Liste der Information des Kontextmenüeintrages.
        /// </param>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMenuT = contextMenuT;
           

            var dmxCollection = Enum.GetNames(typeof(DmxChannelType));

            int cnt = 0;
            // The names are replaced in the order GetValues returns them. ChannelTypeFromIndex
            // relies on this order matching the combo-box indexes 0 to 5.
            foreach (var item in Enum.GetValues(typeof(DmxChannelType)))
            {
                dmxCollection[cnt] = m_Texte.Value(item.ToString());
                cnt++;
            }

            // When a master already exists in Master mode, or always in Slave mode, the last enum entry is
            // dropped. This assumes the master type is declared last, so the user cannot add a
            // second master.
            if ((((DmxGroupData)m_ContextMenuT.NodePropertyDmx.DataObject).MasterChannel != null && m_MainLogic.DmxGwMode == DmxGatewayMode.Master)
                || m_MainLogic.DmxGwMode == DmxGatewayMode.Slave)
            {
                // With the enum's six values this copies indexes 0 to 4 and leaves five entries.
                String[] lb = new String[dmxCollection.Length - 1];
                for (int i = 0; i < dmxCollection.Length - 1; i++)
                {
                    lb[i] = dmxCollection[i];
                }

                m_View.SetDmxChannel(lb);
            }
            else
            {
                m_View.SetDmxChannel(dmxCollection);
            }
        }

        /// <summary>
        /// Der Wert wird geändert.
        /// </summary>
        public void OnValueChanged()
        {
        }

        /// <summary>
        /// Ließt den ausgewählten Wert ein, ändert die DmxKnxMatrix und
        /// reicht das an den <see cref="DmxGroupTableForm"/> weiter.
        /// </summary>
        public void Save()
        {
            var dmxGroupData = (DmxGroupData)m_ContextMenuT.NodePropertyDmx.DataObject;
            DmxChannelType channelType = DmxChannelType.Red;
            // Scene stays in place when the index is outside 0 to 5, including -1 for no
            // selection.
            ChannelTypeFromIndex(ref channelType);

            bool executed = false;

            // With no selection nothing is saved, and RefreshTree then shows the not-saved
            // notification.
            if (m_View.GetDmxChannelIndex() > -1)
            {
                // The master channel has its own builder and add method and ignores the entered
                // name.
                if (channelType == DmxChannelType.Master)
                {
                    DmxChannelData dmxChannelData = m_DConDmx.BuildDmxMasterChannel();
                    executed = m_DConDmx.DmxGroupDataAddMaster(dmxGroupData, dmxChannelData);
                }
                else
                {
                    DmxChannelData dmxChannelData = m_DConDmx.BuildChannelData(dmxGroupData, m_View.GetName(), channelType);
                    executed = m_DConDmx.DmxGroupDataAddChannelList(dmxGroupData, dmxChannelData);
                }
            }

            RefreshTree(executed);
        }

        private void ChannelTypeFromIndex(ref DmxChannelType channelType)
        {
            switch (m_View.GetDmxChannelIndex())
            {
                case 0:
                    channelType = DmxChannelType.Red;
                    break;
                case 1:
                    channelType = DmxChannelType.Green;
                    break;
                case 2:
                    channelType = DmxChannelType.Blue;
                    break;
                case 3:
                    channelType = DmxChannelType.White;
                    break;
                case 4:
                    channelType = DmxChannelType.Direct;
                    break;
                case 5:
                    channelType = DmxChannelType.Master;
                    break;
            }
        }

        /// <summary>
        /// Schliesst bei Erfolg das Fenster und baut den DMX Tree erneut auf,
        /// sonst wird ein Hinweis angezeigt.
        /// </summary>
        /// <param name="executed"></param>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                // The window is closed before the tree rebuild, so the dialog is gone while the
                // DMX tree redraws.
                m_View.CloseWindow();
                m_MainLogic.RefreshDmxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        private DmxChannelType ChannelTypeAsEnum(int index)
        {
            DmxChannelType type = DmxChannelType.Red;
            switch (index)
            {
                case 0:
                    type = DmxChannelType.Red;
                    break;
                case 1:
                    type = DmxChannelType.Green;
                    break;
                case 2:
                    type = DmxChannelType.Blue;
                    break;
                case 3:
                    type = DmxChannelType.White;
                    break;
                case 4:
                    type = DmxChannelType.Direct;
                    break;
                case 5:
                    type = DmxChannelType.Master;
                    break;
            }
            return type;
        }
    }
}
