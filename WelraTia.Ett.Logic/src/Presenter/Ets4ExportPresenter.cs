#region Usings
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

using FileHelpers;

using ZALNOVIO.ETT.Core.Logging;

using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Common;
#endregion

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Der ETS4Export Presenter erhält von der Masterview seine Instanz und von
    /// dort auch die Aufforderung Aktionen hinsichtlich des Export durchzuführen, 
    /// Sofern es sich nicht um einen Export handelt kann der Trueview uber diesen 
    /// Presenter auch Anfragen stellen ob der export nur für Gruppen oder für Gruppen 
    /// und Ebenen ausgeführt werden muss.
    /// 
    /// Dieser Presenter weiß auch schon mit welchem Mode die View aufgerufen wurde. 
    /// Tetwas umständlich könnte auch ein Eigens dafür geschaffenes Interface 
    /// aufgerufen werden.
    /// </summary>
    public class Ets4ExportPresenter
    {
        // Konstanten für die XML Ausgabe
        const string NAME_SPACE = "http://knx.org/xml/ga-export/01";
        const string GROUP_RANGE = "GroupRange";
        const string GROUP_ADDRESS = "GroupAddress";
        const string NAME = "Name";
        const string ADDRESS = "Address";
        const string BLANC = " ";
        const string GROUP_ADDRESS_EXPORT = "GroupAddress-Export";
        const string XML_NS = "xmlns";
        const string RANGE_START = "RangeStart";
        const string RANGE_END = "RangeEnd";

        // Konstanten für den CSV Export
        const string HEADLINE_MAIN = "\"Main\"";
        const string HEADLINE_MIDDLE = "\"Middle\"";
        const string HEADLINE_SUB = "\"Sub\"";
        const string HEADLINE_ADDRESS = "\"Address\"";

        IEts4Export m_View;
        MainLogic m_MainLogic;
        DataConnector m_DCon;
        ImportExportMode m_IEMode;
        private ETTLog m_Log;

        /// <summary>
        /// Konstruktor der sich die notwendigen Objekte holt, und die eigene Referenz beim Mainlogic registriert.
        /// </summary>
        /// <param name="view">Eine Referenz auf die View die sich als IEts4Export zu erkennen geben muss.</param>
        public Ets4ExportPresenter(IEts4Export view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            // Registration happens in the constructor, so every instance is known to MainLogic as
            // soon as it exists.
            m_MainLogic.RegisterObject(this);
            m_DCon = DataConnector.GetInstance();
            m_Log = ETTLog.Instance;
        }

        /// <summary>
        /// Dient lediglich den Aufruf der SaveFileDialog stellen (mit Filter.)
        /// </summary>
        public void PrepareSaveFileDialog()
        {
            // Any mode other than Ets3 gets the XML filter. Init must run first; until then
            // m_IEMode holds the enum's default value.
            if (m_IEMode == ImportExportMode.Ets3)
            {
                m_View.FileFilter = "CSV (*.csv)|*.csv";
            }
            else
            {
                m_View.FileFilter = "XML (*.xml)|*.xml";
            }
        }

        /// <summary>
        /// Wird ein Dateiname übergeben ganz leicht.
        /// </summary>
        public void ExportFile()
        {
            // The mode chosen here has to match the filter set in PrepareSaveFileDialog, or the
            // file extension and the content can differ.
            string filePath = m_View.FilePathTextBox;
            if (m_IEMode == ImportExportMode.Ets3)
            {
                ExportCsvFile(filePath);
            }
            else
            {
                ExportXmlFile(filePath);
            }
        }

        /// <summary>
        /// Steuert den CSV Export.
        /// </summary>
        /// <param name="filePath">Dateiname und Pfad.</param>
        private void ExportCsvFile(string filePath)
        {
            try
            {
                // Each DataSetCsvTab record becomes one line. Its fields come out in the order
                // they are declared in that type.
                FileHelperEngine csvExporter = new FileHelperEngine(typeof(DataSetCsvTab));
                // Non-ASCII characters in names are written in ISO-8859-15, not UTF-8.
                csvExporter.Encoding = Encoding.GetEncoding("iso-8859-15");
                csvExporter.Options.IgnoreEmptyLines = true;


                List<DataSetCsvTab> writeList = new List<DataSetCsvTab>();
                // The header is written as an ordinary record, not through FileHelpers' header
                // text, so it has to go into the list before any data row.
                FillInHeadLine(writeList);
                FillWriteList(writeList);

                DataSetCsvTab[] res = writeList.ToArray();

                csvExporter.WriteFile(filePath, res);
            }
            catch (Exception e)
            {
                // Export failures are logged and shown in the view. No exception reaches the
                // caller.
                m_Log.WriteLine(ETTLogLevel.Error, "CSV Export fehlgeschlagen: " + e.StackTrace);
                m_View.ShowNotification("CSV Export fehlgeschlagen: " + e.Message);
            }
        }


        /// <summary>
        /// Ruft einfach von Innen die Methode auf.
        /// </summary>
        public void HelpfileFromProfile()
        {
            if (m_IEMode == ImportExportMode.Ets3)
            {
                HelpfileFromProfile("ETS3_EXPORT");
            }
            else
            {
                HelpfileFromProfile("ETS4_EXPORT");
            }
        }

        /// <summary>
        /// Holt die Datei aus dem Profil (path des Profils) und zeigt sie über die Association an.
        /// </summary>
        private void HelpfileFromProfile(string filename)
        {
            try
            {
                // The help file path comes from the translation table, keyed by the file name
                // passed in. A missing entry falls through to the File.Exists check.
                string strHelpfile = NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", filename);
                if (File.Exists(strHelpfile))
                {
                    // This opens the file with the program Windows associates with its extension.
                    Process.Start(strHelpfile);
                }
                else
                {
                    m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "FILE_NOT_FOUND"));
                }
            }
            catch (Exception e)
            {
                // Unlike the exports, a failure here is both logged and shown to the user.
                m_Log.WriteLine(ETTLogLevel.Error, string.Format("{0}{1}", "Could not read Helpfile: ", e.StackTrace));
                m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "READ_FILE_FAIL"));
            }
        }

        /// <summary>
        /// Für den CSV Export wird am Anfang eine Liste mit der Kopfzeile aufgebaut.
        /// </summary>
        /// <param name="writeList">Die Liste der zu schreibenden Daten.</param>
        private void FillInHeadLine(List<DataSetCsvTab> writeList)
        {
            DataSetCsvTab resComma = new DataSetCsvTab();
            resComma.Main = HEADLINE_MAIN;
            resComma.Middle = HEADLINE_MIDDLE;
            resComma.Sub = HEADLINE_SUB;
            resComma.Address = HEADLINE_ADDRESS;
            writeList.Add(resComma);
        }
        /// <summary>
        /// Füllt die Liste (des CSV Export) mit Daten.
        /// </summary>
        /// <param name="writeList">Die Liste der zu schreibenden Daten.</param>
        private void FillWriteList(List<DataSetCsvTab> writeList)
        {
            // This always reads the three-level list, whatever GrpAddrMode is set to. Rows come
            // out in ascending key order: a main row, then each middle row followed by its
            // addresses. Only one of Main, Middle and Sub holds a name on each row.
            DataRoot root = m_DCon.GetDataRoot();
            SortedList<ushort, KnxRangeData> data = root.KnxDataRoot.KnxRanges3LayerList;

            foreach (KeyValuePair<ushort, KnxRangeData> rangePair in data)
            {
                DataSetCsvTab resTab = new DataSetCsvTab();
                resTab.Main = this.ReplEmtyString(rangePair.Value.Name);
                resTab.Middle = BLANC;
                resTab.Sub = BLANC;
                resTab.Address = this.ReplEmtyString(AddressCalc.AdressMainAsStringTrippleNoBrack(rangePair.Key));
                writeList.Add(resTab);

                foreach (KeyValuePair<ushort, KnxRangeData> middlePair in rangePair.Value.Childelements)
                {
                    DataSetCsvTab resData = new DataSetCsvTab();
                    resData.Main = BLANC;
                    resData.Middle = this.ReplEmtyString(middlePair.Value.Name);
                    resData.Sub = BLANC;
                    resData.Address = this.ReplEmtyString(AddressCalc.AdressMidAsStringTrippleNoBrack(middlePair.Key));
                    writeList.Add(resData);

                    SortedList<ushort, KnxAddressData> data3Layer = m_DCon.GetAdressListFromRange(middlePair.Value, false);
                    foreach (KeyValuePair<ushort, KnxAddressData> addressPair in data3Layer)
                    {
                        DataSetCsvTab resAddr = new DataSetCsvTab();
                        resAddr.Main = BLANC;
                        resAddr.Middle = BLANC;
                        resAddr.Sub = this.ReplEmtyString(addressPair.Value.Name);
                        resAddr.Address = this.ReplEmtyString(AddressCalc.AdressAsStringTrippleNoBrack(addressPair.Key));
                        writeList.Add(resAddr);
                    }
                }
            }
        }

        /// <summary>
        /// Wenn der Namestring leer is, wird er als Notnamed ausgegeben.
        /// (Beim CSV Export.)
        /// </summary>
        /// <param name="input">Der Name.</param>
        /// <returns>Rückgabe entweder der Name oder Notnamed mit "" heraum.</returns>
        private string ReplEmtyString(string input)
        {
            // Only string.Empty becomes NotNamed. A null name passes through string.Format as "",
            // so it is written as "".
            if (input == string.Empty)
            {
                // The header constants already carry their quotes, so they never pass through
                // here.
                return "\"NotNamed\"";
            }
            else
            {
                return string.Format("\"{0}\"", input);
            }
        }

        /// <summary>
        /// Wen keine zu beschreibende XML-Datei angegeben wurde wird auch ein Leerstring übergeben.
        /// </summary>
        /// <param name="filePath"></param>
        private void ExportXmlFile(string filePath)
        {
            try
            {
                XmlDocument dom = new XmlDocument();
                XmlElement rootelm = dom.CreateElement(GROUP_ADDRESS_EXPORT);
                dom.AppendChild(rootelm);

                String nsbase = NAME_SPACE;

                XmlAttribute ns = dom.CreateAttribute(XML_NS);
                ns.Value = nsbase;
                rootelm.Attributes.Append(ns);


                this.ProcessFreeLayer(dom);

                dom.PreserveWhitespace = true;

                // The writer is closed only on success. If Save throws, the catch does not close
                // it and the file handle stays open.
                XmlTextWriter xmlWriter = new XmlTextWriter(filePath, System.Text.Encoding.UTF8);
                xmlWriter.Formatting = Formatting.Indented;
                dom.Save(xmlWriter);
                xmlWriter.Flush();
                xmlWriter.Close();
            }
            catch (Exception e)
            {
                m_Log.WriteLine(ETTLogLevel.Error, "XML Export fehlgeschlagen: " + e.StackTrace);
                m_View.ShowNotification("XML Export fehlgeschlagen: " + e.Message);
            }
        }

        internal void Init(ImportExportMode importExportMode)
        {
            m_IEMode = importExportMode;
        }

        /// <summary>
        /// Arbeitet die FreeLayer (3-Layer, 2-Layer und auch freie Ebenen) ab.
        /// </summary>
        /// <param name="dom">Dokument mit dem gearbeitet wird.</param>
        private void ProcessFreeLayer(XmlDocument dom)
        {
            DataRoot root = m_DCon.GetDataRoot();
            SortedList<ushort, KnxRangeData> data = null;
            // Double and triple layer both read the three-level list. For any other mode value,
            // data stays null and the foreach below throws. ExportXmlFile catches that, so the
            // file is never written.
            switch (m_MainLogic.GrpAddrMode)
            {
                case GroupAddressMode.DoubleLayer: data = root.KnxDataRoot.KnxRanges3LayerList;
                    break;
                case GroupAddressMode.TrippleLayer: data = root.KnxDataRoot.KnxRanges3LayerList;
                    break;
                case GroupAddressMode.FreeLayer: data = root.KnxDataRoot.KnxRangesFreeLayerList;
                    break;
            }

            foreach (KeyValuePair<ushort, KnxRangeData> pair in data)
            {
                this.BuildXmlRangeFree(dom, pair, null);
            }
        }

        private void ProcessTrippleLayer(XmlDocument dom)
        {
        }

        private void ProcessDoubleLayer(ref XmlDocument dom)
        {
            DataRoot root = m_DCon.GetDataRoot();
            SortedList<ushort, KnxRangeData> data = root.KnxDataRoot.KnxRanges3LayerList;
            XmlNode parent = dom.DocumentElement;

            foreach (KeyValuePair<ushort, KnxRangeData> pair in data)
            {
                this.BuildXmlRange(pair, ref dom, null);
            }
        }

        private void BuildXmlRangeFree(XmlDocument dom, KeyValuePair<ushort, KnxRangeData> range, XmlNode parentNode)
        {
            XmlNode currentRangeNode = BuildXmlRange(range, ref dom, parentNode);

            // In double-layer mode, only main ranges and their addresses are written. Child ranges
            // are skipped.
            if (m_MainLogic.GrpAddrMode != GroupAddressMode.DoubleLayer)
            {
                foreach (KeyValuePair<ushort, KnxRangeData> chPair in range.Value.Childelements)
                {
                    // Each child range is nested inside its parent's element, so the XML mirrors
                    // the depth of the range tree.
                    BuildXmlRangeFree(dom, chPair, currentRangeNode);
                }
            }
        }

        private XmlNode BuildXmlRange(KeyValuePair<ushort, KnxRangeData> range, ref XmlDocument dom, XmlNode parent)
        {
            XmlElement rootElm = dom.DocumentElement;
            XmlNode rangeElm = dom.CreateElement(GROUP_RANGE);

            XmlAttribute rNameAttr = dom.CreateAttribute(NAME);
            // An empty name is written as a single space, so the Name attribute is never empty.
            if (range.Value.Name == string.Empty)
            {
                rNameAttr.Value = BLANC;
            }
            else
            {
                rNameAttr.Value = range.Value.Name;
            }
            rangeElm.Attributes.Append(rNameAttr);

            XmlAttribute rStartAttr = dom.CreateAttribute(RANGE_START);
            // A key of 0 is written as RangeStart 1, but RangeEnd is still computed from the key.
            // For example, key 0 with size 2048 gives 1 to 2047.
            if (range.Key == 0)
            {
                rStartAttr.Value = "1";
            }
            else
            {
                rStartAttr.Value = range.Key.ToString();
            }
            rangeElm.Attributes.Append(rStartAttr);

            XmlAttribute rEndAttr = dom.CreateAttribute(RANGE_END);
            // Worked example: key 2048 with size 2048 gives RangeEnd 4095.
            rEndAttr.Value = (range.Key + range.Value.Size - 1).ToString();
            rangeElm.Attributes.Append(rEndAttr);

            rangeElm.Attributes.Append(rNameAttr);
            rangeElm.Attributes.Append(rStartAttr);
            rangeElm.Attributes.Append(rEndAttr);

            // A null parent means a top-level range, which goes directly under the
            // GroupAddress-Export root.
            if (parent == null)
            {
                rootElm.AppendChild(rangeElm);
            }
            else
            {
                parent.AppendChild(rangeElm);
            }
            // Addresses are added after the element is attached, so they follow any attributes and
            // precede any child ranges appended by the caller.
            this.BuildXmlAddressesDouble(rangeElm, range, ref dom);
            return rangeElm;
        }

        private void BuildXmlAddressesDouble(XmlNode xmlNode, KeyValuePair<ushort, KnxRangeData> range, ref XmlDocument dom)
        {
            SortedList<ushort, KnxAddressData> data = null;
            // Only DoubleLayer passes false to the address lookup; every other mode passes true.
            if (m_MainLogic.GrpAddrMode == GroupAddressMode.DoubleLayer)
            {
                data = m_DCon.GetAdressListFromRange(range.Value, false);
            }
            else
            {
                data = m_DCon.GetAdressListFromRange(range.Value, true);
            }

            XmlNode parent = dom.DocumentElement;

            foreach (KeyValuePair<ushort, KnxAddressData> pair in data)
            {
                XmlNode addressElm = dom.CreateElement(GROUP_ADDRESS);

                XmlAttribute aNameAttr = dom.CreateAttribute(NAME);
                if (pair.Value.Name == string.Empty)
                {
                    aNameAttr.Value = BLANC;
                }
                else
                {
                    aNameAttr.Value = pair.Value.Name;
                }
                addressElm.Attributes.Append(aNameAttr);
 
                XmlAttribute aNoAttr = dom.CreateAttribute(ADDRESS);
                // Triple layer writes the three-level form and double layer the two-level form.
                // Free layer writes the raw numeric key. Any other mode leaves Address empty.
                switch (m_MainLogic.GrpAddrMode)
                {
                    case GroupAddressMode.TrippleLayer: aNoAttr.Value = AddressCalc.AdressAsStringTrippleNoBrack(pair.Key);
                        break;

                    case GroupAddressMode.DoubleLayer: aNoAttr.Value = AddressCalc.AdressAsStringDoubleNoBrack(pair.Key);
                        break;

                    case GroupAddressMode.FreeLayer: aNoAttr.Value = pair.Key.ToString();
                        break;
                }
                addressElm.Attributes.Append(aNoAttr);

                addressElm.Attributes.Append(aNameAttr);
                addressElm.Attributes.Append(aNoAttr);

                xmlNode.AppendChild(addressElm);
            }
        }
    }
}
