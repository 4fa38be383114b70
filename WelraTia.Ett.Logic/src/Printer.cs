/*
 * Prints the current project: the constructor turns project settings and all DMX groups, with
 * their channels, KNX objects and group addresses, into a flat list of text entries, and PrintPage
 * then renders that list one page per call. The first call draws a cover page. Each later call
 * draws a header with the project path and date and a footer with the page number, then fills the
 * body with entries that are not printed yet. The fields once, m_PageNr and m_PrintedList carry
 * this progress across calls, so an instance covers a single print run. All labels pass through
 * NotifyHelper.TranslatePrintText.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Logic
{
    /// <summary>
    /// Klasse die die druckt
    /// </summary>
    class Printer
    {
        /// <summary>
        /// instanz auf den DataConnector
        /// </summary>
        private DataConnector m_DataConnector;
        /// <summary>
        /// False until the cover has been drawn; BuildCover sets it, and every later call prints
        /// content pages.
        /// </summary>
        private bool once;
        /// <summary>
        /// Liste der bereits gedruckten Objekte.
        /// </summary>
        private List<PrintObj> m_PrintedList = new List<PrintObj>();
        /// <summary>
        /// Liste in der alles gedruckt wird.
        /// </summary>
        private List<PrintObj> m_PrintObjectList = new List<PrintObj>();
        /// <summary>
        /// Incremented before each content page is drawn, so the first page after the cover is
        /// numbered 1 and the cover carries no number.
        /// </summary>
        private int m_PageNr = 0;

        /// <summary>
        /// default konstruktor.
        /// </summary>
        public Printer()
        {
            // The connector must be set before BuildPrints, because every builder reads project
            // data from it.
            m_DataConnector = DataConnector.GetInstance();

            // The list is built once, so its text is fixed at construction and later project
            // changes do not appear in this print run.
            m_PrintObjectList = BuildPrints();

        }
        /// <summary>
        /// Aktuelles projekt auslesen.
        /// </summary>
        public List<PrintObj> BuildPrints()
        {
            List<PrintObj> liste = new List<PrintObj>();            
            // Setup entries come first, followed by the DMX group entries.
            AppendSetupPrints(liste);
            AppendGatewayPrints(liste);
            return liste;                        
        }       
        /// <summary>
        /// eventhandler aufrufen.
        /// </summary>
        public void PrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {

            if (!once)
            {
                BuildCover(e);
            }
            else 
            {
                m_PageNr++;
                // The header puts the project file path at the top left and the date right-aligned
                // at the top of the margin box, since its x is Right minus the text width.
                SizeF strSize = e.Graphics.MeasureString(BuildProjName().Text, BuildProjName().Font, e.MarginBounds.Size);
                RectangleF printArea = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, strSize.Width, strSize.Height);
                e.Graphics.DrawString(BuildProjName().Text, BuildProjName().Font,
                    System.Drawing.Brushes.Black, printArea, StringFormat.GenericTypographic);

                SizeF strSize1 = e.Graphics.MeasureString(BuildDate().Text, BuildDate().Font, e.MarginBounds.Size);
                RectangleF printArea1 = new RectangleF(e.MarginBounds.Right - strSize1.Width, e.MarginBounds.Top, strSize1.Width, strSize1.Height);
                e.Graphics.DrawString(BuildDate().Text, BuildDate().Font,
                    System.Drawing.Brushes.Black, printArea1, StringFormat.GenericTypographic);

                // Bottom
                string tmp = string.Format("{0} {1}", BuildPage().Text, m_PageNr.ToString());
                SizeF strSize3 = e.Graphics.MeasureString(tmp, BuildPage().Font, e.MarginBounds.Size);
                // The footer is centred horizontally and drawn at the margin Bottom, so it sits
                // just below the body area; for example, with Left 100, Right 700 and width 60, x
                // = 350 + 100 - 30 = 420.
                RectangleF printArea2 = new RectangleF(e.MarginBounds.Right / 2 + e.MarginBounds.Left - strSize3.Width / 2, e.MarginBounds.Bottom, strSize3.Width, strSize3.Height);
                e.Graphics.DrawString(tmp, BuildPage().Font, System.Drawing.Brushes.Black, printArea2, StringFormat.GenericTypographic);


                // The body starts one date-line height below the top margin, so it begins under
                // the header.
                float yPos = e.MarginBounds.Location.Y + strSize1.Height;
                SizeF strSizeX = new SizeF();
                foreach (PrintObj tmpObj in m_PrintObjectList)
                {
                    if (!m_PrintedList.Contains(tmpObj))
                    {
                        // The previous entry's height is added before the current one is measured;
                        // strSizeX starts empty, so the first entry goes at the body start.
                        yPos += strSizeX.Height;
                        strSizeX = e.Graphics.MeasureString(tmpObj.Text, tmpObj.Font, e.MarginBounds.Size);
                        // An entry that does not fit stays out of m_PrintedList, so the next call
                        // starts with it.
                        if (yPos + strSizeX.Height <= e.MarginBounds.Bottom)
                        {
                            // Each tabulator step indents by 10 units, so tabulator 4 starts 40
                            // units right of the left margin.
                            int tabulator = e.MarginBounds.Location.X + tmpObj.Tabulator * 10;
                            RectangleF printArea3 = new RectangleF(tabulator, yPos, strSizeX.Width, strSizeX.Height);
                            e.Graphics.DrawString(tmpObj.Text, tmpObj.Font, System.Drawing.Brushes.Black, printArea3, StringFormat.GenericTypographic);
                            m_PrintedList.Add(tmpObj);
                        }
                        else
                        {
                            // Requests another PrintPage call; when every remaining entry fits,
                            // HasMorePages is left unset here and printing ends.
                            e.HasMorePages = true;
                            break;
                        }
                    }
                }
            }
        }



        #region BuildPrinting

        private void BuildCover(System.Drawing.Printing.PrintPageEventArgs e)
        {
            once = true;

            string DmxGate = NotifyHelper.TranslatePrintText("DMX_GATE_3");

            StringFormat centerText = new StringFormat();
            centerText.Alignment = StringAlignment.Center;
            // The cover is framed by a rectangle around the whole margin box.
            e.Graphics.DrawRectangle(new System.Drawing.Pen(Color.Black), e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);

            SizeF strSize = e.Graphics.MeasureString(DmxGate, new Font("Arial", 18, FontStyle.Regular), e.MarginBounds.Size);
            // The title is centred horizontally at half the margin Bottom, since x = (Right +
            // Left) / 2 - width / 2; with Left 100, Right 700 and width 200 it spans 300 to 500.
            // The project name and date are stacked below it, each at the previous area's Bottom.
            RectangleF printArea1 = new RectangleF(e.MarginBounds.Right / 2 - strSize.Width / 2 + e.MarginBounds.Left / 2, e.MarginBounds.Bottom / 2, strSize.Width, strSize.Height);
            e.Graphics.DrawString(DmxGate, new Font("Arial", 18, FontStyle.Regular), System.Drawing.Brushes.Black, printArea1, StringFormat.GenericTypographic);

            // Only the file name without extension is shown on the cover, while page headers show
            // the full path.
            string PrjName = Path.GetFileNameWithoutExtension(BuildProjName().Text);

            SizeF strSize2 = e.Graphics.MeasureString(PrjName, new Font("Arial", 14, FontStyle.Regular), e.MarginBounds.Size);
            RectangleF printArea2 = new RectangleF(e.MarginBounds.Right / 2 - strSize2.Width / 2 + e.MarginBounds.Left / 2, printArea1.Bottom, strSize2.Width, strSize2.Height);
            e.Graphics.DrawString(PrjName, new Font("Arial", 14, FontStyle.Regular), System.Drawing.Brushes.Black, printArea2, StringFormat.GenericTypographic);


            SizeF strSize3 = e.Graphics.MeasureString(BuildDate().Text, BuildDate().Font, e.MarginBounds.Size);
            RectangleF printArea3 = new RectangleF(e.MarginBounds.Right / 2 - strSize3.Width / 2 + e.MarginBounds.Left / 2, printArea2.Bottom, strSize3.Width, strSize3.Height);
            e.Graphics.DrawString(BuildDate().Text, BuildDate().Font, System.Drawing.Brushes.Black, printArea3, StringFormat.GenericTypographic);

            // The cover always requests a further page, so content printing starts on the next
            // call.
            e.HasMorePages = true;
        }


        private PrintObj BuildProjName()
        {
            return new PrintHeadFoot(m_DataConnector.GetDataRoot().ProjData.Filepath);    
        }
        
        private PrintObj BuildDate()
        {
            // DateTime.Now is read on every call and formatted with the default culture format.
            return new PrintHeadFoot(DateTime.Now.ToString());
        }
        private PrintObj BuildPage()
        {
            return new PrintHeadFoot(NotifyHelper.TranslatePrintText("Page"));
        }

        /// <summary>
        /// Projekt einstellungen
        /// </summary>
        private void AppendSetupPrints(List<PrintObj> printObjectList)
        {
           
            foreach(RampTimeBase enumvalue in Enum.GetValues(typeof(RampTimeBase))) 
            {
                NotifyHelper.TranslatePrintText(enumvalue.ToString());
            }

            ProjectData projData = m_DataConnector.GetDataRoot().ProjData;
            //Category
            printObjectList.Add(new PrintCategory(string.Format("{0}", NotifyHelper.TranslatePrintText("PROJECT_SETTINGS"))));
            printObjectList.Add(new PrintBoldText(" "));
            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("IP_ADDRESS"), m_DataConnector.GetXPortData().IPAddr), 2));
            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("PHYS_ADDRESS"), AddressCalc.PhysicalAddressAsString(projData.PhysicalAddress)), 2));
            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("GATEWAY_MODE"), m_DataConnector.GetDmxGatewayMode().ToString()), 2));

            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("DmxChannels"), m_DataConnector.GetDataRoot().ProjData.SendingChannelQuantitiy), 2));

            printObjectList.Add(new PrintText(string.Format("{0}: {1} ms", NotifyHelper.TranslatePrintText("DmxDelay"), m_DataConnector.GetDataRoot().ProjData.DmxDelay), 2));

            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("TimeBase"), NotifyHelper.TranslatePrintText(m_DataConnector.GetDataRoot().ProjData.RmpTBase.ToString())), 2));

            printObjectList.Add(new PrintBoldText(" "));


        }

        /// <summary>
        /// Alle Daten Sammeln und in eine Liste eintragen.
        /// </summary>
        private void AppendGatewayPrints(List<PrintObj> printObjectList)
        {
            List<DmxGroupData> groupList = m_DataConnector.GetDataRoot().DmxDataRoot.DmxGroupDataList;
            // The groups are emitted in list order; an empty list still produces the DMX groups
            // heading.
            ExecuteGroups(groupList, printObjectList);

        }

        private void ExecuteGroups(List<DmxGroupData> groupList,List<PrintObj> printObjectList)
        {
            printObjectList.Add(new PrintCategory(string.Format("{0}", NotifyHelper.TranslatePrintText("DMX_GROUPS"))));
            printObjectList.Add(new PrintBoldText(" "));

            foreach (DmxGroupData group in groupList)
            {
                // Each group gets a headline, a start channel line, a channel quantity line and a
                // blank line, followed by its channels.
                printObjectList.Add(new PrintHeadline(string.Format("{0}: '{1}'", NotifyHelper.TranslatePrintText("DMX_GROUP"), group.Description)));
                printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("START_CHANNEL"), group.StartChannel.ToString())));
                printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("CHANNEL_QUANTITY"), group.DmxQuantity.ToString())));
                printObjectList.Add(new PrintBoldText(" "));
                ExecuteChannels(group, printObjectList); 
            }
        }

        private void ExecuteChannels(DmxGroupData group, List<PrintObj> printObjectList)
        {
            // If present, the master channel is printed before the numbered channels, together
            // with its KNX objects.
            if(group.MasterChannel != null)
            {
                ExecuteSingleChannel(group.MasterChannel,printObjectList,true);  
                ExecuteKnxObjects(group.MasterChannel,printObjectList);                             
            }
                    

            foreach(DmxChannelData dmxChannelData in group.DmxChannelList)
            {
                ExecuteSingleChannel(dmxChannelData,printObjectList,false); 
                ExecuteKnxObjects(dmxChannelData,printObjectList);
               
                
            }
    
        }

        //translate the different KNXObjectFlags
        private string translateKnxObjectFlags(string _flags)
        {
            string c = NotifyHelper.TranslatePrintText("KNXObjectFlag-C");
            string r = NotifyHelper.TranslatePrintText("KNXObjectFlag-R");
            string w = NotifyHelper.TranslatePrintText("KNXObjectFlag-W");
            string t = NotifyHelper.TranslatePrintText("KNXObjectFlag-T");
            string u = NotifyHelper.TranslatePrintText("KNXObjectFlag-U");
            string roi = NotifyHelper.TranslatePrintText("KNXObjectFlag-ROI");
            
            string endStrings = string.Empty;
            // Splitting on '-' and ' ' drops the separators and the trailing space left by
            // KnxObjFlagsAsString, so "C - W " yields C and W. Each token is upper-cased, looked
            // up as KNXObjectFlag-<token> and joined with " - "; an empty input returns an empty
            // string.
            foreach (string s in _flags.Split(new string[] { "-", " " }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!string.IsNullOrEmpty(endStrings))
                    endStrings += " - ";

                string tmpStr = "KNXObjectFlag-" + s.ToUpper();
                string tmpResult = NotifyHelper.TranslatePrintText(tmpStr);
                endStrings += tmpResult;
            }

            return endStrings;
        }


        private void ExecuteKnxObjects(DmxChannelData channel,List<PrintObj> printObjectList)
        {
            foreach (Dpt dptvalue in Enum.GetValues(typeof(Dpt)))
            {
                NotifyHelper.TranslatePrintText(dptvalue.ToString());
            }
            NotifyHelper.TranslatePrintText("system".ToLower());
            NotifyHelper.TranslatePrintText("alarm".ToLower());
            NotifyHelper.TranslatePrintText("high".ToLower());
            NotifyHelper.TranslatePrintText("low".ToLower()); 

            // The heading is added even when the channel has no KNX objects.
            printObjectList.Add(new PrintBoldText(string.Format("{0}", NotifyHelper.TranslatePrintText("KNX_OBJECTS")),4));

            foreach (KnxObjectData knxObject in channel.KnxObjectDataList)
            {
                string knxObjFlagsAsString = KnxObjFlagsAsString(knxObject);
                printObjectList.Add(new PrintText(string.Format("{0}: {1} ", NotifyHelper.TranslatePrintText("DATA_TYPE"), NotifyHelper.TranslatePrintText(knxObject.Dpt.ToString())), 4));
                printObjectList.Add(new PrintText(string.Format("{0}: {1} ", NotifyHelper.TranslatePrintText("LENGTH"), knxObject.Length), 4));
                printObjectList.Add(new PrintText(string.Format("{0}: {1} ", NotifyHelper.TranslatePrintText("PRIORITY"), NotifyHelper.TranslatePrintText(knxObject.Priority.ToLower())), 4));
                // The transmitting address line is only printed when such an address is set.
                if (knxObject.TransmittingKnxAdress != null)
                {
                    printObjectList.Add(new PrintText(string.Format("{0}: {1} ", NotifyHelper.TranslatePrintText("TRANSMITTING_ADDRESS"), FormatedKnxGroupAddr(knxObject.TransmittingKnxAdress.Address)), 4));
                }
                printObjectList.Add(new PrintText(string.Format("{0}: {1} ", NotifyHelper.TranslatePrintText("FLAGS"), translateKnxObjectFlags(knxObjFlagsAsString)), 4));     
                
                ExecuteAddresses(knxObject,printObjectList);

            }

        }
        private static string FormatedKnxGroupAddr(ushort _address)
        {
            // The layout follows the current group address mode: DoubleLayer uses the two-level
            // form, FreeLayer prints the raw number, and TrippleLayer or any other value uses the
            // three-level form.
            switch (MainLogic.GetInstance.GrpAddrMode)        	
            {
                case GroupAddressMode.DoubleLayer:	
                    return AddressCalc.AdressAsStringDoubleNoBrack(_address);
                case GroupAddressMode.FreeLayer:
                    return string.Format("{0}" ,_address);
                case GroupAddressMode.TrippleLayer:
                default:
                    return AddressCalc.AdressAsStringTrippleNoBrack(_address);
            }
        }

        private static void ExecuteAddresses(KnxObjectData knxObject,List<PrintObj> printObjectList)
        {
            // Each associated address gets a bold name line and a formatted address line at
            // tabulator 6; a blank line follows the list even when it is empty.
            foreach (KnxAddressData knxAdressData in knxObject.AssociatedKnxAdressList)
            {

                printObjectList.Add(new PrintBoldText(string.Format("{0}: '{1}' ", NotifyHelper.TranslatePrintText("KNX_GR_ADDR"), knxAdressData.Name), 6));   
                printObjectList.Add(new PrintText(FormatedKnxGroupAddr(knxAdressData.Address), 6));                                       
            
            }
            printObjectList.Add(new PrintBoldText(" "));
        }
                  
            
        private string calculateDimmingTime(int _value)
        {
            long temp = 0;
            // The ramp time base sets the milliseconds per step; a base outside the four listed
            // cases is printed as "???".
            switch (m_DataConnector.GetDataRoot().ProjData.RmpTBase)
            {
                case RampTimeBase.x1ms:
                    temp = 1;
                    break;
                case RampTimeBase.x100ms:
                    temp = 100;
                    break;
                case RampTimeBase.x1s:
                    temp = 1000;
                    break;
                case RampTimeBase.x1min:
                    temp = 60000;                 
                    break;                                                                                
                default:
                    return "???";
            }

            // The product is computed as long, so large values with the minute base do not
            // overflow int. For example, x100ms with 25 gives 2500 ms, printed as 2.5 s, x1s with
            // 90 gives 1.5 min, and x1ms with 500 stays 500 ms.
            long TotalTime = temp * _value;
            double TotTime = TotalTime;
            if(TotalTime >= 60000)
            {
                TotTime /= 60000;
                return string.Format("{0:0.##} min", TotTime);
            }
            if(TotalTime >= 1000)
            {
                TotTime /= 1000;
                return string.Format("{0:0.##} s", TotTime);
            }	
            return string.Format("{0} ms",TotalTime);

        }
        private void ExecuteSingleChannel(DmxChannelData dmxChannelData, List<PrintObj> printObjectList,bool master)
        {

            foreach (DmxChannelType dmxvalue in Enum.GetValues(typeof(DmxChannelType)))
            {
                NotifyHelper.TranslatePrintText(dmxvalue.ToString());
            }

            // The master channel shows only its description, while other channels also show their
            // number and a channel type line.
            if (master)
            {
                printObjectList.Add(new PrintBoldText(string.Format("{0}: '{1}'", NotifyHelper.TranslatePrintText("MASTER_CHANNEL"), dmxChannelData.Description),2));
            }
            else
            {               
                printObjectList.Add(new PrintBoldText(string.Format("{0} ({1}): '{2}'", NotifyHelper.TranslatePrintText("DMX_CHANNEL"),dmxChannelData.ChannelNumber.ToString(), dmxChannelData.Description),2));
                printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("ChannelType"), NotifyHelper.TranslatePrintText(dmxChannelData.ChannelType.ToString())),2));     
            }        

            // The dimming line shows each raw step value followed by its converted time from
            // calculateDimmingTime.
            printObjectList.Add(new PrintText(string.Format("{0}: {1} = {2} ({3}), {4} = {5} ({6})",
                                                            NotifyHelper.TranslatePrintText("DIMMING"),
                                                            NotifyHelper.TranslatePrintText("DOWN"),
                                                            dmxChannelData.DimDown.ToString(),
                                                            calculateDimmingTime(dmxChannelData.DimDown),
                                                            NotifyHelper.TranslatePrintText("UP"),
                                                            dmxChannelData.DimUp.ToString(),
                                                            calculateDimmingTime(dmxChannelData.DimUp)),2));

		
            printObjectList.Add(new PrintText(string.Format("{0}: {1} = {2}, {3} = {4}",
                                                            NotifyHelper.TranslatePrintText("SCHALTEN"),
                                                            NotifyHelper.TranslatePrintText("WERT_0"),
                                                            dmxChannelData.TransValue0.ToString(),
                                                            NotifyHelper.TranslatePrintText("WERT_1"),
                                                            dmxChannelData.TransValue1.ToString()),2));

            printObjectList.Add(new PrintText(string.Format("{0}: {1} = {2}, {3} = {4}",
                                                            NotifyHelper.TranslatePrintText("VALUE"),
                                                            NotifyHelper.TranslatePrintText("MIN"),
                                                            dmxChannelData.MinLimit.ToString(),
                                                            NotifyHelper.TranslatePrintText("MAX"),
                                                            dmxChannelData.MaxLimit.ToString()),2));

            printObjectList.Add(new PrintText(string.Format("{0}: {1}", NotifyHelper.TranslatePrintText("INITIAL_VALUE"), dmxChannelData.InitValue.ToString()), 2));  

            printObjectList.Add(new PrintBoldText(" "));


        }


        private string KnxObjFlagsAsString(KnxObjectData knxObject)
        {
            // Set flags are appended in the fixed order C, R, W, T, U, ROI, each followed by " -
            // ".
            StringBuilder flagsAsString = new StringBuilder();
            if (knxObject.FlagCommunication)
            {
                flagsAsString.Append("C - ");
            }
            if (knxObject.FlagRead)
            {
                flagsAsString.Append("R - ");
            }
            if (knxObject.FlagWrite)
            {
                flagsAsString.Append("W - ");
            }
            if (knxObject.FlagTransmit)
            {
                flagsAsString.Append("T - ");
            }
            if (knxObject.FlagUpdate)
            {
                flagsAsString.Append("U - ");
            }
            if (knxObject.FlagReadOnInit)
            {
                flagsAsString.Append("ROI - ");
            }
            if (flagsAsString.Length > 0)
            {
                // Removing the last two characters strips "- " but keeps one trailing space, so C
                // and W give "C - W "; with no flags set the string stays empty.
                flagsAsString.Remove(flagsAsString.Length - 2, 2);
            }
            return flagsAsString.ToString();
        }
        #endregion


    }

    /// <summary>
    /// PrintObject für Windowsprinterklasse.
    /// </summary>
    class PrintObj
    {
        /// <summary>
        /// Font is not set by the PrintObj constructors; subclasses such as PrintBoldText set it,
        /// and PrintPage uses it to measure and draw the entry.
        /// </summary>
        private string text;
        private Font font;
        private int tabulator;

        public string Text
        {
            get {return text;}
            set {text = value;}
        }
        public Font Font
        {
            get {return font;}
            set {font = value;}
        }

        public int Tabulator
        {
            get {return tabulator;}
            set {tabulator = value;}
        }

        public PrintObj(string text)
        {
            Text = text;
            // Without an explicit tabulator, entries print at the left margin.
            Tabulator = 0;
        }
        public PrintObj(string text, int t)
        {
            Text = text;
            Tabulator = t;
        }
    }
    class PrintBoldText : PrintObj
    {
        public PrintBoldText(string text):base(text)
        {
            // Each bold entry gets its own Arial 10 bold font instance.
            Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);}
        public PrintBoldText(string text,int tab):base(text,tab)
        {
            Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);}
        }  
}
