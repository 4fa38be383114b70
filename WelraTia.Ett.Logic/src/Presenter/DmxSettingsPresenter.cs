/*
 * Presents a DMX settings dialog: fills the view with allowed ranges, current project values and
 * translated time-base names, and on confirm checks the input and writes it back through the
 * shared DataConnector. The constructor must translate the time-base names before InitialData
 * runs, because InitialData reads the translated collection.
 */
using System;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Validation;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    public class DmxSettingsPresenter
    {
        /// <summary>
        /// Limits shown in the view and checked again in Confirm: channel quantity 0 to 512 and
        /// delay 1 to 1000, both inclusive.
        /// </summary>
        const int SENDING_CHANNEL_QUANT_MIN = 0;
        const int SENDING_CHANNEL_QUANT_MAX = 512;
        const int DELAY_MIN = 1;
        const int DELAY_MAX = 1000;        

        IDmxSettings m_View;
        DataConnector m_DataConnector;

        ETTTranslatedTextCollection m_Texte;

        public DmxSettingsPresenter(IDmxSettings view)
        {
            m_View = view;
            m_DataConnector = DataConnector.GetInstance();
            TranslateCollection();
            InitialData();
        }

        /// <summary>
        /// Maps a combo-box index to the time base. Any index outside 0 to 3 falls back to x1ms.
        /// </summary>
        private RampTimeBase TimeBaseAsEnum(int index)
        {
            RampTimeBase returnValue = RampTimeBase.x1ms;

            switch (index)
            {
                case 0: returnValue = RampTimeBase.x1ms; break;
                case 1: returnValue = RampTimeBase.x100ms; break;
                case 2: returnValue = RampTimeBase.x1s; break;
                case 3: returnValue = RampTimeBase.x1min; break;
            }

            return returnValue;
        }

        internal void InitialData()
        {   
            // The array is sized by the enum names and then overwritten in enum value order with
            // each name's translation, so position i holds the translation of the i-th enum value.
            string[] timebaseArray = Enum.GetNames(typeof(RampTimeBase));

            int i = 0;
            foreach (object name in Enum.GetValues(typeof(RampTimeBase)))
            {
                timebaseArray[i] = m_Texte.Value(name.ToString());
                i++;
            }
         
            m_View.SendingChannelQuantMin = SENDING_CHANNEL_QUANT_MIN;
            m_View.SendingChannelQuantMax = SENDING_CHANNEL_QUANT_MAX;
            m_View.DelayMin = DELAY_MIN;
            m_View.DelayMax = DELAY_MAX;
            m_View.Delay = m_DataConnector.GetDataRoot().ProjData.DmxDelay;
            m_View.SendingChannelQuant = m_DataConnector.GetDataRoot().ProjData.SendingChannelQuantitiy;
            m_View.RampTimeBaseInit = timebaseArray;  
            // The stored time base is cast to int and used as the selected list index.
            m_View.RampTimeBaseIndex = (int)m_DataConnector.GetDataRoot().ProjData.RmpTBase;
        }

        /// <summary>
        /// Stores the three settings and closes the window only when both numbers are in range. A
        /// channel quantity outside 0 to 512 shows a notification; a delay outside 1 to 1000
        /// returns with no message and leaves the window open.
        /// </summary>
        public void Confirm()
        {
            if ((m_View.Delay >= DELAY_MIN) && (m_View.Delay <= DELAY_MAX)) 
            {
                if ((m_View.SendingChannelQuant >= SENDING_CHANNEL_QUANT_MIN) && (m_View.SendingChannelQuant <= SENDING_CHANNEL_QUANT_MAX)) 
                {
                    RampTimeBase timeBase = TimeBaseAsEnum(m_View.RampTimeBaseIndex);

                    m_DataConnector.SetSendingChannelQuantitiy(m_View.SendingChannelQuant);
                    m_DataConnector.SetDmxDelay(m_View.Delay);
                    m_DataConnector.SetRampTimeBaseIndex(timeBase);

                    m_View.CloseWindow();
                }
                else
                {
                    m_View.ShowNotification("Wrong Input.");
                }
            }
        }

        /// <summary>
        /// Adds each RampTimeBase name as a key, then replaces the collection with the one the view
        /// returns, which InitialData reads through Value.
        /// </summary>
        private void TranslateCollection()
        {
            m_Texte = new ETTTranslatedTextCollection();
            foreach (object name in Enum.GetValues(typeof(RampTimeBase)))
            {
                m_Texte.Add(name.ToString());
            }
            m_Texte = m_View.TranslateCollection(m_Texte);
        }
    }
}
