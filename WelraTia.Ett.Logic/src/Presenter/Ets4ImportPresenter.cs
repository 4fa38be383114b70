/*
 * Imports a group-address structure exported from ETS into the shared data connector, either as an
 * XML tree of ranges or as a CSV table, and then shows a tally and refreshes the KNX and DMX
 * trees. ImportFile resets the eight counters, runs the parser for the mode set by EnableXmlMode,
 * EnableCsvMode or Init, and turns any failure into a log entry and a notification; the report and
 * the refresh run either way. For XML, the first leaf GroupAddress decides the layout by how many
 * slash-separated parts its address has, and without one the depth and spans of the ranges decide.
 * Each Inc counter counts entries met in the file and each Count counter counts entries the data
 * connector accepted.
 */
using System;
using System.Diagnostics;
using System.Text;
using ZALNOVIO.ETT.Core.Logging;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic;
using System.IO;
using System.Xml;
using WelraTia.Ett.Logic.GuiInterfaces;
using FileHelpers;

namespace WelraTia.Ett.Logic.Presenter
{
	public class Ets4ImportPresenter
	{
		/// <summary>
		/// Chooses which parser ImportFile runs; the constructor starts in XML.
		/// </summary>
		private enum ImportMode
		{
			XML,
			CSV
		}

		/// <summary>
		/// Compared against XmlNode.Name, so element names must match exactly, including case.
		/// </summary>
		private const string GROUP_ADDRESS = "GroupAddress";
		private const string GROUP_RANGE = "GroupRange";
		private const string IMPORT_FAILED = "ETS Import Failed.";
		private const string SPACE = " ";
		private const char SLASH = '/';

		/// <summary>
		/// GUI interface for this logigc
		/// </summary>
		private IEts4Import m_View;
		private ETTLog m_Log;
		private DataConnector m_DCon;
		private MainLogic m_MainLogic;
		private ImportMode m_ImportMode;

		// Statistics
		private int m_MainGroupInc;
		private int m_MidGroupInc;
		private int m_SubGroupInc;
		private int m_FreeRangeInc;
		private int m_MainGroupCount;
		private int m_MidGroupCount;
		private int m_SubGroupCount;
		private int m_FreeRangeCount;


		/// <summary>
		/// Registers with the MainLogic singleton and starts in XML mode, but the view's file
		/// filter stays unset until EnableXmlMode or EnableCsvMode runs.
		/// </summary>
		public Ets4ImportPresenter(IEts4Import view)
		{
			this.m_View = view;
			this.m_DCon = DataConnector.GetInstance();
			this.m_MainLogic = (MainLogic) MainLogic.GetInstance;
			this.m_MainLogic.RegisterObject(this);
			this.m_ImportMode = ImportMode.XML;
		    this.m_Log = ETTLog.Instance;
		}

		public void EnableXmlMode()
		{
			this.m_View.DisableControlsXml();
			this.m_ImportMode = ImportMode.XML;
			this.m_View.FileFilter = "XML (*.xml)|*.xml";
		}

		/// <summary>
		/// CSV mode always turns the headline option on, so the first line is skipped unless the
		/// user unchecks it.
		/// </summary>
		public void EnableCsvMode()
		{
			this.m_View.FileFilter = "CSV (*.csv)|*.csv";
			this.m_View.DisableControlsCsv();
			this.m_View.CheckHeadline(true);
			this.m_ImportMode = ImportMode.CSV;
		}

		/// <summary>
		/// Exceptions from either parser stop here, so rows or ranges processed before the failure
		/// stay in the data and the counters keep their partial values.
		/// </summary>
		public void ImportFile()
		{
			InitFields();
			try {
				if(m_ImportMode == ImportMode.CSV)
				{
					ImportCsv();	
				}
				else if(m_ImportMode == ImportMode.XML)
				{
					ImportXml();
				}
			} catch (Exception ex) {
				m_Log.WriteLine(ETTLogLevel.Error, IMPORT_FAILED + ex.StackTrace);
				m_View.ShowNotification(NotifyHelper.Translate("WRONG_FILE_FORMAT_NOTIFICATION"));
			}
			// Runs after failures too, so the user always sees the counts, possibly all zero.
			this.BuildReport();
			this.m_MainLogic.RefreshKnxTree();
			this.m_MainLogic.RefreshDmxTree();
		}

		/// <summary>
		/// CSV mode opens the ETS3 help entry and XML mode the ETS4 one.
		/// </summary>
		public void HelpfileFromProfile()
		{
			if(this.m_ImportMode == ImportMode.CSV)
				HelpfileFromProfile("ETS3_IMPORT");
			else
				HelpfileFromProfile("ETS4_IMPORT");
		}

		internal void Init(ImportExportMode importExportMode)
		{
			// Only the Ets3 mode switches to CSV; any other value chooses XML in the view too.
			if(importExportMode == ImportExportMode.Ets3) {
				EnableCsvMode();
				m_View.CheckHeadline(true);
			}
			else {
				EnableXmlMode();
			}
		}

		/// <summary>
		/// The help path comes from the translation table; an existing file is opened through the
		/// shell, a missing one or any exception only produces a notification.
		/// </summary>
		private void HelpfileFromProfile(string filename)
		{
			try {
				string helpFilename = NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", filename);
				if(File.Exists(helpFilename)) {
					System.Diagnostics.Process.Start(helpFilename);
				}
				else {
					m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "FILE_NOT_FOUND"));
				}
			} catch (Exception ex) {
				m_Log.WriteLine(ETTLogLevel.Error, string.Format("{0}{1}", "Could not read Helpfile: ", ex.StackTrace));
				m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "READ_FILE_FAIL"));
			}
		}
		/// <summary>
		/// Called at the start of every import so counts from an earlier run don't add up.
		/// </summary>
		private void InitFields()
		{
			this.m_MainGroupInc = 0;
			this.m_MidGroupInc = 0;
			this.m_SubGroupInc = 0;
			this.m_FreeRangeInc = 0;
			this.m_MainGroupCount = 0;
			this.m_MidGroupCount = 0;
			this.m_SubGroupCount = 0;
			this.m_FreeRangeCount = 0;
		}

		private void ImportXml()
		{
			try {
				XmlDocument doc = XmlUtil.DocumentFromFile(this.m_View.FilePath);
				XmlNode root = doc.DocumentElement;
				// The root's direct children are taken as the top-level ranges.
				XmlNodeList tlRanges = root.ChildNodes; //TopLevelRanges

				GroupAddressMode importType;

				// An address found anywhere in the tree takes priority over the range-based guess.
				XmlNode firstAddress = this.FindFirstGroupAddress(root);
				if(firstAddress != null) {
					importType = this.DetectImportTypeByAddress(firstAddress);
				}
				else {
					importType = this.DetectImportTypeByRanges(root);
				}

				// For each top-level range, the name of its first child decides whether all its
				// children go to ProcessMidRanges or are read as addresses; top-level ranges
				// without children are skipped.
				if(importType == GroupAddressMode.TrippleLayer || importType == GroupAddressMode.DoubleLayer) {
					ProcessMainRangesXml(tlRanges);
					foreach(object obranges in tlRanges) {
						XmlNode xxx = (XmlNode) obranges;
						XmlNodeList ranges = xxx.ChildNodes;
						if(ranges.Count > 0) {
							XmlNode oneNode = ranges.Item(0);
							if(oneNode.Name == GROUP_RANGE)
								ProcessMidRanges(ranges);
							else if(oneNode.Name == GROUP_ADDRESS)
								this.ProcessAddrssesXML(ranges);
						}
					}
				}
				else {
					// Any other detected mode, including the default value 0, imports every
					// top-level node as a free range with no parent.
					foreach(object obranges in tlRanges) {
						XmlNode xxx = (XmlNode) obranges;
						ProcessFreeRanges(xxx, null);
					}
				}
			} catch {
				throw;
			}
		}

		private void ImportCsv()
		{
			try {
				var sep = this.m_View.Seperator;
				int headline = 0;
				// A checked headline skips exactly one line of the file.
				if(this.m_View.HeadLine) {
					headline = 1;
				}
				FileHelperEngine engine = null;
				DataSetCsv[] ranges = null;
				// The separator picks the record type FileHelpers maps each line to; all three use
				// UTF-8 and skip empty lines.
				switch(sep) {
					case Seperator.Comma:
					{
						engine = new FileHelperEngine(typeof (DataSetCsvKomma));
						engine.Options.IgnoreEmptyLines = true;
						engine.Options.IgnoreFirstLines = headline;
						engine.Encoding = Encoding.UTF8;
						ranges = engine.ReadFile(this.m_View.FilePath) as DataSetCsvKomma[];
						break;
					}
					case Seperator.Semi:
					{
						engine = new FileHelperEngine(typeof (DataSetCsvSemi));
						engine.Options.IgnoreEmptyLines = true;
						engine.Options.IgnoreFirstLines = headline;
						engine.Encoding = Encoding.UTF8;
						ranges = engine.ReadFile(this.m_View.FilePath) as DataSetCsvSemi[];
						break;
					}
					case Seperator.Tab:
					{
						engine = new FileHelperEngine(typeof (DataSetCsvTab));
						engine.Options.IgnoreEmptyLines = true;
						engine.Options.IgnoreFirstLines = headline;
						engine.Encoding = Encoding.UTF8;
						ranges = engine.ReadFile(this.m_View.FilePath) as DataSetCsvTab[];
						break;
					}
				}

				// Each row goes to exactly one level: Main if it isn't a single space, else
				// Middle, else Sub; for example Main " ", Middle "Lights", Sub " " makes a middle
				// group. A row whose three columns are all " " is skipped.
				foreach (var oneRange in ranges) {
					// Range = Main;
					if(!oneRange.Main.Equals(SPACE)) {
						ProcessMainRangeCsv(oneRange);
					}
					else if(!oneRange.Middle.Equals(SPACE)) {
						ProcessMidRangeCsv(oneRange);
					}
					else if(!oneRange.Sub.Equals(SPACE)) {
						ProcessSubRangeCsv(oneRange);
					}
				}
			} catch (Exception ex) {
				// Logged here and passed on, so ImportFile shows the wrong-format notification.
				m_Log.WriteLine(ETTLogLevel.Error, "ImportCsv: " + ex.StackTrace);
				throw;
			}
		}

		/// <summary>
		/// Each line reads "label: added/seen"; for example 5 main ranges in the file with 4
		/// accepted gives "4/5".
		/// </summary>
		private void BuildReport()
		{
			StringBuilder reportText = new StringBuilder();
			string reportCaption = NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_CAPTION");
			reportText.Append(string.Format("{0}\n\n", NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_TEXT")));
			reportText.Append(string.Format("{0}: {1}/{2}\n", NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_MAIN"), this.m_MainGroupCount, this.m_MainGroupInc));
			reportText.Append(string.Format("{0}: {1}/{2}\n", NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_MID"), this.m_MidGroupCount, this.m_MidGroupInc));
			reportText.Append(string.Format("{0}: {1}/{2}\n", NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_SUB"), this.m_SubGroupCount, this.m_SubGroupInc));
			reportText.Append(string.Format("{0}: {1}/{2}\n", NotifyHelper.Translate(GetType().Namespace, "REGION_ETS_IMPORT", "IMPORT_INFO_FREE"), this.m_FreeRangeCount, this.m_FreeRangeInc));
			m_View.ShowInfoNotification(reportCaption, reportText.ToString());
		}

		/// <summary>
		/// Detect wich type of import has to be used
		/// </summary>
		/// <param name="root">XML root node</param>
		/// <returns>GroupAddressMode - detected import type</returns>
		private GroupAddressMode DetectImportTypeByRanges(XmlNode root)
		{
			int detectedTreeDepth = this.AnalyseDepth(root, 0);
			GroupAddressMode result = 0;
			if(detectedTreeDepth <= 2) {
				bool gas = this.AnalyseGroupSize(root);
				if(gas) {
					result = GroupAddressMode.TrippleLayer;
				}
			}
			else {
				result = GroupAddressMode.FreeLayer;
			}
			return result;
		}

		/// <summary>
		/// Every top-level child must be a GroupRange spanning end minus start of 2047 (2048
		/// addresses), and each of its children a GroupRange spanning 255 (256 addresses); a root
		/// without children counts as a match.
		/// </summary>
		private bool AnalyseGroupSize(XmlNode root)
		{
			if(root.HasChildNodes) {
				XmlNodeList childNodes = root.ChildNodes;
				foreach(XmlNode node in childNodes) {
					if(node.Name != GROUP_RANGE)
						return false;
					// Attributes are read by position: index 1 as start, index 2 as end; for
					// example start 2048 and end 4095 give 2047.
					int topSize = int.Parse(node.Attributes[2].Value) - int.Parse(node.Attributes[1].Value);
					if(topSize != 2047)
						return false;
					foreach(XmlNode childNode in node.ChildNodes) {
						if(childNode.Name != GROUP_RANGE)
							return false;
						int midSize = int.Parse(childNode.Attributes[2].Value) - int.Parse(childNode.Attributes[1].Value);
						if(midSize != 255)
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns the depth of the deepest leaf, counting the root as 0; a root whose children
		/// hold addresses gives 2, one more level of ranges gives 3.
		/// </summary>
		private int AnalyseDepth(XmlNode root, int srcDepth)
		{
			if(root.HasChildNodes) {
				int analyzedDepth = 0;
				foreach(XmlNode node in root) {
					int nodeDepth = this.AnalyseDepth(node, srcDepth + 1);
					if(nodeDepth > analyzedDepth) {
						analyzedDepth = nodeDepth;
					}
				}
				return analyzedDepth;
			}
			return srcDepth;
		}

		/// <summary>
		/// Splits the address in attribute 1: "1/2/3" gives TrippleLayer, "1/2" DoubleLayer, "4660"
		/// FreeLayer, and four or more parts leave the default 0.
		/// </summary>
		private GroupAddressMode DetectImportTypeByAddress(XmlNode addrNode)
		{
			XmlAttributeCollection attribs = addrNode.Attributes;
			XmlAttribute attrrange = attribs[1];
			string addrstr = attrrange.Value;
			string[] addrlist = addrstr.Split(SLASH);
			GroupAddressMode result = 0;
			if(addrlist.Length == 3) {
				result = GroupAddressMode.TrippleLayer;
			}
			else if(addrlist.Length == 2) {
				result = GroupAddressMode.DoubleLayer;
			}
			else if(addrlist.Length == 1) {
				result = GroupAddressMode.FreeLayer;
			}
			return result;
		}

		/// <summary>
		/// Depth-first in document order, and only leaves are tested, so a GroupAddress element
		/// that has child nodes is never returned.
		/// </summary>
		private XmlNode FindFirstGroupAddress(XmlNode root)
		{
			if(root.HasChildNodes) {
				XmlNodeList childNodes = root.ChildNodes;
				foreach(XmlNode node in childNodes) {
					XmlNode result = this.FindFirstGroupAddress(node);
					if(result != null) {
						return result;
					}
				}
				return null;
			}
			if(root.Name == GROUP_ADDRESS)
				return root;
			return null;
		}

		/// <summary>
		/// Addresses count toward the sub level, ranges toward the free level, and nodes with other
		/// names are ignored together with their subtrees. If a range isn't added, range is null,
		/// so its children are tried as top-level ranges.
		/// </summary>
		private void ProcessFreeRanges(XmlNode node, KnxRangeData parentRange)
		{
			if(node.Name == GROUP_ADDRESS) {
				this.m_SubGroupInc++;
				this.ProcessAddrss(node);
			}
			else if(node.Name == GROUP_RANGE) {
				this.m_FreeRangeInc++;
				KnxRangeData range = ProcessFreeRange(node, parentRange);
				if(node.HasChildNodes) {
					XmlNodeList childNodes = node.ChildNodes;
					foreach(XmlNode childNode in childNodes) {
						this.ProcessFreeRanges(childNode, range);
					}
				}
			}
		}

		/// <summary>
		/// The size includes both ends; start 0 and end 2047 give a size of 2048. A null parent
		/// makes this a top-level range.
		/// </summary>
		private KnxRangeData ProcessFreeRange(XmlNode root, KnxRangeData parentRange)
		{
			XmlAttributeCollection attribs = root.Attributes;
			XmlAttribute attrname = attribs[0];
			XmlAttribute attrrange = attribs[1];
			XmlAttribute attrrange2 = attribs[2];
			ushort start = ushort.Parse(attrrange.Value);
			ushort end = ushort.Parse(attrrange2.Value);
			ushort size = (ushort) (end - start + 1);
			string name = attrname.Value;

			if(parentRange == null) {
				KnxRangeData topLevelResult = null;
				if(this.m_DCon.CheckIfNewRangeFitsTopLevel(start, size, null)) {
					topLevelResult = this.m_DCon.AddTopLevelFreeRange(start, size, name);
					// Counted when the fit check passes, before the add result is known.
					this.m_FreeRangeCount++;
				}
				return topLevelResult;
			}

			KnxRangeData result = null;
			if(this.m_DCon.CheckIfNewRangeFitsInRange(parentRange, start, size, null)) {
				KnxRangeData range = new KnxRangeData(start);
				range.Size = (ushort) (end - start + 1);
				range.Name = name;
				result = this.m_DCon.AddRangeToRange(parentRange, range);
				this.m_FreeRangeCount++;
			}
			return result;
		}

		/// <summary>
		/// Sets rather than adds to the Inc counter, since it runs once per import with all
		/// top-level ranges.
		/// </summary>
		private void ProcessMainRangesXml(XmlNodeList tlRanges)
		{
			this.m_MainGroupInc = tlRanges.Count;
			foreach(object obranges in tlRanges) {
				XmlNode xxx = (XmlNode) obranges;
				XmlNode oneNode = xxx;
				XmlAttributeCollection attribs = oneNode.Attributes;
				XmlAttribute attrname = attribs[0];
				XmlAttribute attrrange = attribs[1];
				XmlAttribute attrrange2 = attribs[2];
				string name = attrname.Value;
				ushort range = ushort.Parse(attrrange.Value);
				string range2 = attrrange2.Value;
				// A start of 1 is passed on as 0, so it lands in the same main group as a range
				// starting at 0.
				if(range == 1)
					range = 0;
				KnxRangeData value = this.m_DCon.AddMainGroup(range, name);
				if(value != null)
					this.m_MainGroupCount++;
			}
		}

		/// <summary>
		/// Only the first address part is used, as main/0/0; any exception is passed on and ends
		/// the CSV import.
		/// </summary>
		private void ProcessMainRangeCsv(DataSetCsv dataSet)
		{
			try {
				this.m_MainGroupInc++;
				string addr = dataSet.Address;
				string[] addrs = addr.Split(SLASH);
				ushort range = AddressCalc.FullAddress(ushort.Parse(addrs[0]), 0, 0);
				if(range == 1) {
					range = 0;
				}
				KnxRangeData value = this.m_DCon.AddMainGroup(range, dataSet.Main);
				if(value != null) {
					this.m_MainGroupCount++;
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Unlike the main and sub handlers, a failing row is only logged and the import carries on
		/// with the next row.
		/// </summary>
		private void ProcessMidRangeCsv(DataSetCsv dataSet)
		{
			try {
				this.m_MidGroupInc++;
				string addr = dataSet.Address;
				string[] addrs = addr.Split(SLASH);
				ushort range = AddressCalc.FullAddress(ushort.Parse(addrs[0]), ushort.Parse(addrs[1]), 0);
				if(range == 1) {
					range = 0;
				}
				KnxRangeData value = this.m_DCon.AddMidGroup(range, dataSet.Middle);
				if(value != null) {
					this.m_MidGroupCount++;
				}
			} catch (Exception ex) {
				m_Log.WriteLine(ETTLogLevel.Error, "Processing midrange: " + ex.StackTrace);
			}
		}

		/// <summary>
		/// Needs all three address parts; a row with fewer parts throws and ends the CSV import.
		/// Each address is added with Dpt.None.
		/// </summary>
		private void ProcessSubRangeCsv(DataSetCsv dataSet)
		{
			try {
				this.m_SubGroupInc++;
				string addr = dataSet.Address;
				string[] addrs = addr.Split(SLASH);
				ushort address = AddressCalc.FullAddress(ushort.Parse(addrs[0]), ushort.Parse(addrs[1]), ushort.Parse(addrs[2]));
				KnxAddressData value = this.m_DCon.AddAddress(address, Dpt.None, dataSet.Sub);
				if(value != null) {
					this.m_SubGroupCount++;
				}
			} catch {
				throw;
			}
		}

		private void ProcessMidRanges(XmlNodeList list)
		{
			try {
				this.m_MidGroupInc += list.Count;
				foreach(object oMidrange in list) {
					XmlNode midRange = (XmlNode) oMidrange;
					XmlAttributeCollection attribs = midRange.Attributes;
					XmlAttribute attrname = attribs[0];
					XmlAttribute attrrange = attribs[1];
					XmlAttribute attrrange2 = attribs[2];
					string name = attrname.Value;
					ushort range = ushort.Parse(attrrange.Value);
					if(range == 1)
						range = 0;
					KnxRangeData value = this.m_DCon.AddMidGroup(range, name);
					if(value != null)
						this.m_MidGroupCount++;
					// The mid range's children are imported as addresses whether or not the mid
					// group itself was added.
					this.ProcessAddrssesXML(midRange.ChildNodes);
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Counts every child node as a sub entry before parsing, so a node that fails to parse is
		/// still counted as seen.
		/// </summary>
		private void ProcessAddrssesXML(XmlNodeList list)
		{
			try {
				this.m_SubGroupInc += list.Count;
				foreach(XmlNode oneNode in list) {
					this.ProcessAddrss(oneNode);
				}
			} catch {
				throw;
			}
		}

		/// <summary>
		/// Three parts go through the three-level form, two through the two-level form, and
		/// anything else is parsed as a plain number, which throws if it isn't one.
		/// </summary>
		private void ProcessAddrss(XmlNode oneNode)
		{
			try {
				XmlAttributeCollection attribs = oneNode.Attributes;
				XmlAttribute attrname = attribs[0];
				XmlAttribute attraddress = attribs[1];
				string addrstr = attraddress.Value;
				string[] addrlist = addrstr.Split(SLASH);
				ushort address;
				if(addrlist.Length == 3) {
					address = AddressCalc.FullAddress(ushort.Parse(addrlist[0]), ushort.Parse(addrlist[1]), ushort.Parse(addrlist[2]));
				}
				else if(addrlist.Length == 2) {
					address = AddressCalc.FullAddress(ushort.Parse(addrlist[0]), ushort.Parse(addrlist[1]));
				}
				else {
					address = ushort.Parse(addrlist[0]);
				}
				this.ProcessAddrss(address, attrname.Value);
			} catch {
				throw;
			}
		}

		private void ProcessAddrss(ushort fullAddress, string name)
		{
			KnxAddressData value = this.m_DCon.AddAddress(fullAddress, Dpt.None, name);
			if(value != null)
				this.m_SubGroupCount++;
		}
	}
}
