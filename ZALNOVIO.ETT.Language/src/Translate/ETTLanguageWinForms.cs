namespace ZALNOVIO.ETT.Language.Translate {
	/// <summary>
	/// Keeps a list of languages with unique names, ordered by Name after every successful Add.
	/// </summary>
	public class LanguageItems {
		private System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.LanguageItem> m_liItems;

		/// <summary>
		/// Returns the live list itself, so items added through it skip the duplicate check in Add
		/// and the sorting.
		/// </summary>
		public System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.LanguageItem> Items {
			get {
				return m_liItems;
			}
		}
		public LanguageItems() {
			m_liItems = new System.Collections.Generic.List<LanguageItem>();
		}
		/// <summary>
		/// Linear search using an exact, case-sensitive string comparison, so "Deutsch" and
		/// "deutsch" count as different names.
		/// </summary>
		public bool Contains(string _Name) {
			foreach (LanguageItem item in m_liItems) {
				if (item.Name == _Name) return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false and leaves the list unchanged when the name already exists. Otherwise it
		/// appends and then re-sorts through LanguageItem.CompareTo, so the indexes used by GetItem
		/// can shift after any Add.
		/// </summary>
		public bool Add(LanguageItem _Item) {
			if (this.Contains(_Item.Name)) return false;
			
			m_liItems.Add(_Item);
			m_liItems.Sort();
			
			return true;
		}
		/// <summary>
		/// Returns null for any index outside 0..Count-1 instead of throwing.
		/// </summary>
		public ZALNOVIO.ETT.Language.Translate.LanguageItem GetItem(int _idx) {
			if (_idx < 0) return null;
			if (_idx >= m_liItems.Count) return null;
			return m_liItems[_idx];
		}
		/// <summary>
		/// Lets foreach run over the collection. The enumerator shares this list rather than a
		/// snapshot.
		/// </summary>
		public ZALNOVIO.ETT.Language.Translate.LanguageItemsEnumerator GetEnumerator() {
			return new LanguageItemsEnumerator(m_liItems);
		}
	}
	public class LanguageItem : System.IComparable {
		public const string defaultName = "deutsch";

		public const string defaultKey = "de";

		public const string defaultNative = "Deutsch";

		public const string defaultEnglish = "German";

		private string m_Name;

		private string m_Key;

		private string m_Native;

		private string m_English;

		public string Name {
			get {
				return m_Name;
			}
			set {
				m_Name = value;
			}
		}
		public string Key {
			get {
				return m_Key;
			}
			set {
				m_Key = value;
			}
		}
		public string English {
			get {
				return m_English;
			}
			set {
				m_English = value;
			}
		}
		public string Native {
			get {
				return m_Native;
			}
			set {
				m_Native = value;
			}
		}
		public LanguageItem(string _Name, string _Key, string _English, string _Native) {
			m_Name = _Name;
			m_Key = _Key;
			m_English = _English;
			m_Native = _Native;
		}
		/// <summary>
		/// Uses the same values as the default constants. The constructor order puts English before
		/// Native.
		/// </summary>
		public LanguageItem() : this("deutsch", "de", "German", "Deutsch"){
			return;
		}
		/// <summary>
		/// The default item formats as "deutsch | de | German | Deutsch".
		/// </summary>
		public override string ToString() {
			return string.Format("{0} | {1} | {2} | {3}", Name, Key, English, Native);
		}
		/// <summary>
		/// Orders items by Name only, which is what Add relies on when sorting. Null or any other
		/// type throws ArgumentException.
		/// </summary>
		public int CompareTo(object obj) {
			LanguageItem e = obj as LanguageItem;
			if (e == null) throw new System.ArgumentException("object is not a 'LanguageItem'");
			return this.Name.CompareTo(e.Name);
		}
	}
}
namespace ZALNOVIO.ETT.Language {
	internal class Translator {
		/// <summary>
		/// The editor receives the proposed item by reference and may change its Output. Returning
		/// true makes Translate store the item and use its Output.
		/// </summary>
		public delegate bool DelegateEditorTranslateItem(ref ZALNOVIO.ETT.Language.Translate.TranslatorItem _TranslatorItem);

		/// <summary>
		/// Holds the folder of the executing assembly. Every language file path is built from it.
		/// </summary>
		protected string m_Directory;

		/// <summary>
		/// Set only when the editor accepts a new text. Flush saves the document only while this is
		/// true.
		/// </summary>
		private bool m_fHasNewStrings;

		private ZALNOVIO.ETT.Language.Translate.TranslatorInfo m_TranslatorInfo;

		/// <summary>
		/// When null, Translate reports missing texts but never adds any.
		/// </summary>
		internal ZALNOVIO.ETT.Language.Translator.DelegateEditorTranslateItem EditorTranslateItem;
		internal event System.EventHandler<ZALNOVIO.ETT.Core.Events.EventException> ExceptionMsg;
		internal event System.EventHandler<ZALNOVIO.ETT.Core.Events.EventString> WarningMsg;
		internal event System.EventHandler<ZALNOVIO.ETT.Language.Events.EventTranslation> NoTranslationFound;
		internal event System.EventHandler<System.EventArgs> LanguageChanged;
		/// <summary>
		/// Stays null until the first Load. While null, Translate returns "!NO LANGUAGE!".
		/// </summary>
		protected System.Xml.XmlDocument m_XmlDocument = null;

		internal string DefaultLanguage {
			get {
				return "deutsch";
			}
		}
		internal bool LanguageLoaded {
			get;
			private set;
		}
		internal string Language {
			get {
				return m_TranslatorInfo.Name;
			}
		}
		internal string LanguageKey {
			get {
				return m_TranslatorInfo.Key;
			}
		}
		internal string Native {
			get {
				return m_TranslatorInfo.Native;
			}
		}
		internal string English {
			get {
				return m_TranslatorInfo.English;
			}
		}
		internal bool HasNewStrings {
			get {
				return m_fHasNewStrings;
			}
		}
		/// <summary>
		/// When true, a new text offered to the editor is prefixed with "!X!", so untranslated
		/// entries are easy to spot.
		/// </summary>
		internal bool UseXXX {
			get;
			set;
		}
		internal Translator() {
			this.LanguageLoaded = false;
			this.m_Directory = System.IO.Path.GetDirectoryName(ZALNOVIO.ETT.Core.Helper.AssemblyInfo.AssemblyPath());
			this.m_XmlDocument = null;
			this.m_fHasNewStrings = false;
			this.m_TranslatorInfo = new ZALNOVIO.ETT.Language.Translate.TranslatorInfo();
		}
		/// <summary>
		/// Exceptions thrown by handlers are swallowed here, so a failing listener cannot break
		/// Translate. The other fire methods let handler exceptions propagate.
		/// </summary>
		private bool fireNoTranslationFound(string _sNameSpace, string _sRegion, string _sInput) {
			if (this.NoTranslationFound == null) return false;
			
			try {
				this.NoTranslationFound(this, new ZALNOVIO.ETT.Language.Events.EventTranslation(_sNameSpace, _sRegion, _sInput));
				return true;
			} catch {
			}
			
			return false;
		}
		private bool fireExceptionMsg(System.Exception _Exception) {
			if (this.ExceptionMsg == null) return false;
			
			this.ExceptionMsg(this, new ZALNOVIO.ETT.Core.Events.EventException(_Exception));
			
			return true;
		}
		private bool fireWarningMsg(string _Message) {
			if (this.WarningMsg == null) return false;
			
			this.WarningMsg(this, new ZALNOVIO.ETT.Core.Events.EventString(_Message));
			
			return true;
		}
		private bool fireLanguageChanged() {
			if (this.LanguageChanged == null) return false;
			
			this.LanguageChanged(this, new System.EventArgs());
			
			return true;
		}
		/// <summary>
		/// Steps by index + 1, so _c must be a single character. The search restarts from the
		/// beginning after each replacement, so _sReplace must not contain _c or the loop never
		/// ends. Example: "a b" becomes "a_x0020_b".
		/// </summary>
		private void GgfReplaceCharakter(ref string _sData, string _c, string _sReplace) {
			int index = _sData.IndexOf(_c);
			while (index != -1) {
				_sData = _sData.Substring(0, index) + _sReplace + _sData.Substring(index + 1);
				index = _sData.IndexOf(_c);
			}
		}
		private void GgfReplaceCharakters(ref string _sData) {
			// Spaces cannot appear in an XPath step, so a key such as "Save File" becomes
			// "Save_x0020_File" before it is used as an element name.
			this.GgfReplaceCharakter(ref _sData, " ", "_x0020_");
		}
		private string XmlPathFromRegion(string _sNameSpace, string _sRegion, string _sInput) {
			// The space escaping below applies to the whole path, including namespace and region,
			// not only the key.
			string sPath = "/ZALNOVIO.ETT.ETTCore.Language/" + _sNameSpace + "/" + _sRegion + "/" + _sInput;
			this.GgfReplaceCharakters(ref sPath);
			// Splitting on '/' and rejoining only non-empty parts collapses doubled or leading
			// slashes, so a namespace like "/A/" still yields
			// "/ZALNOVIO.ETT.ETTCore.Language/A/TextPool/key".
			string[] parts = sPath.Split(new char[] {
				'/'
			});
			sPath = string.Empty;
			foreach (string part in parts) {
				if (!string.IsNullOrEmpty(part)) {
					sPath = sPath + "/" + part;
				}
			}
			return sPath;
		}
		internal void Load(string _Name) {
			// Flushing first saves pending new strings under the old language name, before
			// m_TranslatorInfo is cleared and Save would lose that name.
			this.Flush();
			this.m_XmlDocument = null;
			this.m_XmlDocument = new System.Xml.XmlDocument();
			this.m_fHasNewStrings = false;
			this.m_TranslatorInfo.Clear();
			this.LanguageLoaded = false;
			// A null or empty name falls back to "deutsch", with a warning.
			if (string.IsNullOrEmpty(_Name)) {
				_Name = "deutsch";
				this.fireWarningMsg("no language defined, changing to default '" + _Name + "'");
			}
			string sFile = ZALNOVIO.ETT.Language.Translate.LanguageHelper.BuildFilePath(this.m_Directory, _Name);
			// The fallback order is the requested file, then the "deutsch" file, then a newly
			// created default file. The default LanguageItem is also "deutsch", so the created
			// file matches _Name at this point.
			if (!System.IO.File.Exists(sFile)) {
				this.fireWarningMsg("language file '" + _Name + "' not found");
				if (_Name != "deutsch") {
					_Name = "deutsch";
					this.fireWarningMsg("changing to default language '" + _Name + "'");
					sFile = ZALNOVIO.ETT.Language.Translate.LanguageHelper.BuildFilePath(this.m_Directory, _Name);
				}
				if (!System.IO.File.Exists(sFile)) {
					this.fireWarningMsg("language '" + _Name + "' not found, create it");
					ZALNOVIO.ETT.Language.Translate.TranslatorHelper.Create(this.m_Directory, new ZALNOVIO.ETT.Language.Translate.LanguageItem());
				}
			}
			// On failure LanguageLoaded stays false, but the document is a new empty one rather
			// than null. Later Translate calls therefore report missing texts instead of "!NO
			// LANGUAGE!".
			if (!ZALNOVIO.ETT.Language.Translate.LanguageHelper.Load(this.m_XmlDocument, sFile)) {
				throw new System.Exception("unable to read language file");
			}
			// _Name may already be the fallback "deutsch" rather than the name the caller asked
			// for.
			ZALNOVIO.ETT.Language.Translate.TranslatorHelper.ReadTranslatorInfo(this.m_XmlDocument, ref this.m_TranslatorInfo, _Name);
			this.LanguageLoaded = true;
			if (this.LanguageChanged != null) {
				this.LanguageChanged(this, new System.EventArgs());
			}
		}
		/// <summary>
		/// Needs both a loaded document and a language name. The file is chosen by the current
		/// language name.
		/// </summary>
		internal bool Save() {
			if (this.m_XmlDocument == null) return false;
			if (string.IsNullOrEmpty(this.m_TranslatorInfo.Name)) return false;
			
			string sFile = ZALNOVIO.ETT.Language.Translate.LanguageHelper.BuildFilePath(this.m_Directory, this.m_TranslatorInfo.Name);
			
			return ZALNOVIO.ETT.Language.Translate.LanguageHelper.Save(this.m_XmlDocument, sFile);
		}
		internal bool Flush() {
			// Returns false when nothing new was added, otherwise the result of Save. The flag is
			// not reset here.
			if (this.m_fHasNewStrings) return this.Save();
			return false;
		}
		/// <summary>
		/// Loads the first language whose native name matches exactly. Load can still throw if that
		/// file cannot be read.
		/// </summary>
		internal bool LoadFromNativeName(string _Native) {
			foreach (ZALNOVIO.ETT.Language.Translate.TranslatorInfo info in this.Languages()) {
				if (info.Native == _Native) {
					this.Load(info.Name);
					
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// A failure while scanning the directory is reported through ExceptionMsg, and an empty
		/// list is returned instead.
		/// </summary>
		internal System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.TranslatorInfo> Languages() {
			System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.TranslatorInfo> languages;
			try {
				languages = ZALNOVIO.ETT.Language.Translate.LanguageHelper.Languages(this.m_Directory);
			} catch (System.Exception ex) {
				languages = new System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.TranslatorInfo>();
				if (this.ExceptionMsg != null) this.ExceptionMsg(this, new ZALNOVIO.ETT.Core.Events.EventException(ex));
			}
			return languages;
		}
		internal string Translate(string _sNameSpace, string _sRegion, string _sInput) {
			// This stays the result whenever no text is found and the editor declines or is
			// absent.
			string sOutput = "!NO TEXT!";
			if (this.m_XmlDocument == null) return "!NO LANGUAGE!";
			bool fFound = false;
			try {
				// An empty region means the shared "TextPool" section, giving paths such as
				// "/ZALNOVIO.ETT.ETTCore.Language/App/TextPool/Save_x0020_File".
				if (string.IsNullOrEmpty(_sRegion)) _sRegion = "TextPool";
				string sPath = this.XmlPathFromRegion(_sNameSpace, _sRegion, _sInput);
				string sPosition = string.Empty;
				string sText = string.Empty;
				// The two parts become the Position and Input of an item passed to the editor if
				// the lookup fails.
				ZALNOVIO.ETT.Language.Translate.TranslatorHelper.SplitPathToParent(sPath, out sPosition, out sText);
				System.Xml.XmlNode node = this.m_XmlDocument.SelectSingleNode(sPath);
				if (node != null) {
					// The translation lives in the node's "output" attribute. A node without that
					// attribute counts as not found.
					foreach (System.Xml.XmlAttribute attribute in node.Attributes) {
						if (attribute.Name == "output") {
							sOutput = attribute.Value;
							
							fFound = true;
						}
					}
				}
				// Listeners are told first, then the editor gets a chance to supply the text.
				if (!fFound) {
					this.fireNoTranslationFound(_sNameSpace, _sRegion, _sInput);
					if (this.EditorTranslateItem != null) {
						ZALNOVIO.ETT.Language.Translate.TranslatorItem item = new ZALNOVIO.ETT.Language.Translate.TranslatorItem();
						item.Position = sPosition;
						item.Input = sText;
						if (this.UseXXX) {
							item.Output = "!X!" + sText;
						} else {
							item.Output = sText;
						}
						// An accepted item is written into the in-memory document and marked as
						// new, so the next Flush or Load writes it to disk.
						if (this.EditorTranslateItem(ref item)) {
							ZALNOVIO.ETT.Language.Translate.TranslatorHelper.CreateTextItem(this.m_XmlDocument, item);
							sOutput = item.Output;
							this.m_fHasNewStrings = true;
						}
					}
				}
			} catch (System.Exception ex) {
				this.fireExceptionMsg(ex);
			}
			return sOutput;
		}
	}
}
namespace ZALNOVIO.ETT.Language.Translate {
	/// <summary>
	/// Walks the shared list by index. Position -1 means "before the first item".
	/// </summary>
	public class LanguageItemsEnumerator : System.Collections.IEnumerator {
		private System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.LanguageItem> m_liItems;

		private int m_Position;

		public LanguageItemsEnumerator(System.Collections.Generic.List<ZALNOVIO.ETT.Language.Translate.LanguageItem> _liItems) {
			m_liItems = _liItems;
			this.Reset();
		}
		/// <summary>
		/// Reading Current before the first MoveNext, or after MoveNext has returned false, throws.
		/// </summary>
		public object Current {
			get {
				if (m_Position < 0) throw new System.ArgumentOutOfRangeException();
				if (m_Position >= m_liItems.Count) throw new System.ArgumentOutOfRangeException();
				return m_liItems[m_Position];
			}
		}
		public bool MoveNext() {
			// The position keeps growing after the end, so every later call also returns false
			// until Reset.
			m_Position++;
			return ((m_Position < m_liItems.Count));
		}
		public void Reset() {
			m_Position = -1;
		}
	}
	/// <summary>
	/// Several of these values are written as literals in Translator ("deutsch", "TextPool",
	/// "output", "!X!", the root name and the error texts). Changing a constant here does not
	/// change those literals.
	/// </summary>
	public static class LanguageDefines {
		public const char constTokenSeparator = '/';

		public const char constCvsSeparator = '\t';

		public const string constDefaultLanguage = "deutsch";

		public const string constExtDefault = ".lan";

		public const string constVersion = "2.0";

		public const string constXmlRoot = "ZALNOVIO.ETT.ETTCore.Language";

		public const string constTxtName = "name";

		public const string constTxtVersion = "version";

		public const string constTxtEnglish = "english";

		public const string constTxtNative = "native";

		public const string constTxtKey = "key";

		public const string constTxtOutput = "output";

		public const string constTxtTextPool = "TextPool";

		public const string constErrorNoLanguage = "!NO LANGUAGE!";

		public const string constErrorNoText = "!NO TEXT!";

		public const string constErrorNoAttribut = "!NO ATTRIBUT!";

		public const string constXXX = "!X!";
	}
}
