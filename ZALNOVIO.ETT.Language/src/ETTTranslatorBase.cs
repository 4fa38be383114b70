/*
 * Translates the texts of Windows Forms controls. It reads the private fields of a form or user
 * control through reflection and sets each recognised field's Text, or a grid's column headers,
 * from the internal Translator. Each lookup is keyed by namespace, the owning control's Name and
 * the field object's own Name. TranslateControl and TranslateUserControl pass every field value to
 * TranslateObject, which picks a handler by type and then skips the object, translates it,
 * recurses into its tool strip items or raises a warning. Events from the translator are re-raised
 * through the m_Translator_* handlers, and this class raises its own warnings and exceptions
 * through the same events.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Core;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Language.Events;
using ZALNOVIO.ETT.Language.Forms;
using ZALNOVIO.ETT.Language.Translate;
using ZALNOVIO.ETT.Language.Helper;

namespace ZALNOVIO.ETT.Language
{
    /// <summary>
    /// ETT Translator Base Class
    /// </summary>
    public class ETTTranslatorBase
    {
        /// <summary>
        /// The Instance
        /// </summary>
        protected static ETTTranslator m_Instance;

        /// <summary>
        /// Source of every looked-up text and of the language shown in the editor; all Translate
        /// overloads and EditorTranslateItem dereference it without a null check, so it must be
        /// assigned before any of them runs.
        /// </summary>
        internal Translator m_Translator;

        /// <summary>
        /// Language (iso) changed.
        /// </summary>
        [Category("ZALNOVIO"),
        Browsable(true),
        Description("Language (iso) changed")]
        public event EventHandler<EventArgs> LanguageChanged;

        /// <summary>
        /// No translation found.
        /// </summary>
        [Category("ZALNOVIO"),
        Browsable(true),
        Description("No translation found")]
        public event EventHandler<EventTranslation> NoTranslationFound;

        /// <summary>
        /// Warning.
        /// </summary>
        [Category("ZALNOVIO"),
        Browsable(true),
        Description("ETT Warning Message")]
        public event EventHandler<EventString> WarningMsg;

        /// <summary>
        /// Exception.
        /// </summary>
        [Category("ZALNOVIO"),
        Browsable(true),
        Description("ETT Exception Message")]
        public event EventHandler<EventException> ExceptionMsg;

        /// <summary>
        /// Fires the Warning event.
        /// </summary>
        /// <param name="_Text">string</param>
        protected void fireWarningMsg(string _Text)
        {
            // With no subscriber the warning is dropped instead of failing.
            if (WarningMsg == null)
                return;
            WarningMsg(this, new EventString(_Text));
        }

        /// <summary>
        /// Fires the Exception event.
        /// </summary>
        /// <param name="_Exception">Exception</param>
        protected void fireExceptionMsg(Exception _Exception)
        {
            if (ExceptionMsg == null)
                return;
            ExceptionMsg(this, new EventException(_Exception));
        }

        /// <summary>
        /// Language changed
        /// </summary>
		protected void m_Translator_LanguageChanged(object sender, EventArgs e)
        {
            // The translator's events are re-raised with the translator's own sender and
            // arguments, not this object, so subscribers see where the event started.
            if (LanguageChanged == null)
                return;
            LanguageChanged(sender, e);
        }

        /// <summary>
        /// No Translation Found
        /// </summary>
        protected void m_Translator_NoTranslationFound(object sender, EventTranslation e)
        {
            if (NoTranslationFound == null)
                return;
            NoTranslationFound(sender, e);
        }

        /// <summary>
        /// Warning event received.
        /// </summary>
        protected void m_Translator_WarningMsg(object sender, EventString e)
        {
            if (WarningMsg == null)
                return;
            WarningMsg(sender, e);
        }

        /// <summary>
        /// Exception event received.
        /// </summary>
        protected void m_Translator_ExceptionMsg(object sender, EventException e)
        {
            if (ExceptionMsg == null)
                return;
            ExceptionMsg(sender, e);
        }

        /// <summary>
        /// translates a Control
        /// </summary>
        /// <param name="_Item">Control</param>
        private void Translate(string _NameSpace, string _ParentName, Control _Item)
        {
            // The Name is part of the lookup key, so an unnamed control stops the whole
            // translation with an exception instead of being skipped.
            if (string.IsNullOrEmpty(_Item.Name))
            {
                throw new Exception("Control without Name");
            }
            // Lookup key is namespace, parent Name and item Name; e.g. namespace "App.Forms",
            // parent "FormMain" and control "btnOk" set btnOk.Text to the translator's result for
            // that triple.
            _Item.Text = m_Translator.Translate(_NameSpace, _ParentName, _Item.Name);
        }

        /// <summary>
        /// translates a ToolStripStatusLabel.
        /// </summary>
        /// <param name="_Item">ToolStripStatusLabel</param>
        private void Translate(string _NameSpace, string _ParentName, ToolStripStatusLabel _Item)
        {
            if (string.IsNullOrEmpty(_Item.Name))
            {
                throw new Exception("ToolStripStatusLabel without Name");
            }
            _Item.Text = m_Translator.Translate(_NameSpace, _ParentName, _Item.Name);
        }

        /// <summary>
        /// translates a ToolStripMenuItem.
        /// </summary>
        /// <param name="_Item"></param>
        private void Translate(string _NameSpace, string _ParentName, ToolStripMenuItem _Item)
        {
            if (string.IsNullOrEmpty(_Item.Name))
            {
                throw new Exception("ToolStripMenuItem without Name");
            }
            _Item.Text = m_Translator.Translate(_NameSpace, _ParentName, _Item.Name);
        }

        /// <summary>
        /// translates a ToolStrip.
        /// </summary>
        /// <param name="_Item">ToolStrip</param>
        private void Translate(string _NameSpace, string _ParentName, ToolStrip _Item)
        {
            if (string.IsNullOrEmpty(_Item.Name))
            {
                throw new Exception("ToolStrip without Name");
            }
            // The strip itself gets no text; each item goes back through TranslateObject with the
            // same parent name, and items of unhandled kinds such as separators only raise a
            // warning.
            foreach (ToolStripItem oToolStripItem in _Item.Items)
            {
                TranslateObject(_NameSpace, _ParentName, oToolStripItem);
            }
        }

        /// <summary>
        /// translates a DataGridView.
        /// </summary>
        /// <param name="_Item">DataGridView</param>
        private void Translate(string _NameSpace, string _ParentName, DataGridView _Item)
        {
            if (string.IsNullOrEmpty(_Item.Name))
            {
                throw new Exception("DataGridView without Name");
            }
            // Only the column headers change; each is keyed by the column's Name, while the grid's
            // own Name is required but not used as a key.
            DataGridViewColumnCollection oColl = _Item.Columns;
            foreach (DataGridViewColumn oCol in oColl)
            {
                oCol.HeaderText = m_Translator.Translate(_NameSpace, _ParentName, oCol.Name);
            }
        }

        /// <summary>
        /// Editor for Translation from Tranlator
        /// </summary>
        /// <param name="_Item">Item to edit</param>
        /// <returns>OK</returns>
        protected bool EditorTranslateItem(ref TranslatorItem _Item)
        {
            // Shows a modal dialog with the item's position, input and current output in the
            // active language; only the edited Output is written back, and only on OK, otherwise
            // the item stays unchanged and false is returned.
            FormEditTranslateItem oEdit = new FormEditTranslateItem();

            oEdit.Position = _Item.Position;
            oEdit.Input = _Item.Input;
            oEdit.Output = _Item.Output;
            oEdit.Language = m_Translator.Language;

            if (oEdit.ShowDialog() != DialogResult.OK)
                return false;

            _Item.Output = oEdit.Output;
            return true;
        }

        /// <summary>
        /// Translates an Object.
        /// </summary>
        /// <param name="_Object">Object</param>
        protected void TranslateObject(string _NameSpace, string _ParentName, object _Object)
        {
            // Fields holding null are ignored.
            if (_Object == null)
                return;

            // StatusStrip, ContextMenuStrip and MenuStrip derive from ToolStrip, so they must be
            // excluded before the ToolStrip branch below, or their items would be translated.
            if (_Object is StatusStrip)
                return;

            if (_Object is ContextMenuStrip)
                return;
			
			if (_Object is MenuStrip)
                return;
			
			if (_Object is MainMenu)
                return;

            // These types are Controls and would otherwise reach the generic branch and have their
            // Text overwritten; they are skipped instead.
            if (_Object is ComboBox)
                return;

            if (_Object is SplitContainer)
                return;

            if (_Object is TreeView)
                return;

            if (_Object is TableLayoutPanel)
                return;

            if (_Object is ToolStrip)
            {
                Translate(_NameSpace, _ParentName, _Object as ToolStrip);
                return;
            }

            // Tool strip items are not Controls, so each kind needs its own branch ahead of the
            // generic Control case.
            if (_Object is ToolStripStatusLabel)
            {
                Translate(_NameSpace, _ParentName, _Object as ToolStripStatusLabel);
                return;
            }

            if (_Object is ToolStripMenuItem)
            {
                Translate(_NameSpace, _ParentName, _Object as ToolStripMenuItem);
                return;
            }

            if (_Object is ToolStripButton)
            {
				ToolStripButton oButton = _Object as ToolStripButton;
				if (string.IsNullOrEmpty(oButton.Name))
				{
					throw new Exception("ToolStripButton without Name");
				}
				oButton.Text = m_Translator.Translate(_NameSpace, _ParentName, oButton.Name);
                return;
            }

            // DataGridView is also a Control, so it must be tested before the generic branch to
            // get header translation rather than a Text change.
            if (_Object is DataGridView)
            {
                Translate(_NameSpace, _ParentName, _Object as DataGridView);
                return;
            }

            // Any other control gets its Text replaced without descending into its children, so
            // nested controls are reached only when they are fields of the translated type.
            if (_Object is Control)
            {
                Translate(_NameSpace, _ParentName, _Object as Control);
                return;
            }

            // Anything left, such as components or plain values held in fields, only produces a
            // warning; an exception thrown by a warning subscriber is swallowed so the remaining
            // fields are still processed.
            try
            {
                fireWarningMsg("Object '" + _Object.ToString() + "' not translated!");
            }
            catch { }
        }

        /// <summary>
        /// Translates a UserControl
        /// </summary>
        /// <param name="_UserControl">UserControl</param>
        public void TranslateUserControl(string _NameSpace, UserControl _UserControl)
        {
            if (string.IsNullOrEmpty(_UserControl.Name))
            {
                throw new Exception("UserControl without Name");
            }

			// DeclaredOnly limits the search to fields declared on the runtime type itself, so
			// fields of base classes are not visited; NonPublic covers designer-generated private
			// fields, and static fields are read too.
			BindingFlags oFlags =  BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo[] oFields = _UserControl.GetType().GetFields(oFlags);

            foreach (FieldInfo oField in oFields)
            {
                // Every key uses the user control's Name as parent, so equal child names in two
                // different user controls get separate translations.
                TranslateObject(_NameSpace, _UserControl.Name, oField.GetValue(_UserControl));
            }
        }

        /// <summary>
        /// Translates a Control
        /// </summary>
        /// <param name="_Control">Control</param>
        public void TranslateControl(string _NameSpace, Control _Control)
        {
            if (string.IsNullOrEmpty(_Control.Name))
            {
                throw new Exception("Control without Name");
            }

			// Same reflection walk as for user controls; the two methods differ only in the
			// parameter type they accept.
			BindingFlags oFlags =  BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo[] oFields = _Control.GetType().GetFields(oFlags);

            foreach (FieldInfo oField in oFields)
            {
                TranslateObject(_NameSpace, _Control.Name, oField.GetValue(_Control));
            }
        }

    } // ETTTranslatorBase
} // Namespace
