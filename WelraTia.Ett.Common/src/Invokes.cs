using System.Windows.Forms;

namespace WelraTia.Ett.Common
{
    /// <summary>
    /// Each helper marshals a property change onto the thread that created the control.
    /// Control.Invoke blocks the caller until the UI thread has run the delegate. Calling from a
    /// worker while the UI thread waits on that worker therefore deadlocks. Exceptions thrown
    /// inside the delegate come back to the caller. The control's handle must already exist,
    /// otherwise Invoke throws.
    /// </summary>
    public static class Invokes
    {        
        #region "Control"
        /// <summary>
        /// Visible und Enabled-Eigenschaft eines Controls austauschen.
        /// </summary>
        /// <param name="_Control">Control für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void ControlInvoke(Control _Control, bool _Visible, bool _Enable)
        {
            // Both properties are set inside one marshalled call, so the two changes cost a single
            // round trip to the UI thread.
            _Control.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Control.Visible = _Visible;
                                                            _Control.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text-Eigenschaft eines Controls austauschen.
        /// </summary>
        /// <param name="_Control">Control für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Text">Text-Eigenschaft</param>
        public static void ControlInvoke(Control _Control, string _Text)
        {
            // Calling from the UI thread itself also works; Invoke then runs the delegate
            // directly.
            _Control.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Control.Text = _Text;
                                                        }));
        }
        #endregion

        #region "Net Button"
        /// <summary>
        /// Visible und Enabled-Eigenschaft einer Button austauschen.
        /// </summary>
        /// <param name="_Button">Button für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void ButtonInvoke(Button _Button, bool _Visible, bool _Enable)
        {
            // The Button overloads mirror ControlInvoke; only the text overload also repaints at
            // once.
            _Button.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Button.Visible = _Visible;
                                                            _Button.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text-Eigenschaft einer Button austauschen.
        /// </summary>
        /// <param name="_Button">Button für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Text">Text-Eigenschaft</param>
        public static void ButtonInvoke(Button _Button, string _Text)
        {
            // Refresh forces an immediate repaint, so the new caption is drawn before the UI
            // thread returns to its message loop.
            _Button.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Button.Text = _Text;
                                                            _Button.Refresh();
                                                        }));
        }

        /// <summary>
        /// Klick einer Button auslösen.
        /// </summary>
        /// <param name="_Button">Button, die geklickt werden soll</param>
        public static void ButtonInvoke(Button _Button)
        {
            // PerformClick raises Click only when the button can be selected, so a hidden or
            // disabled button ignores it. Click handlers run on the UI thread, and the caller
            // waits for them to finish.
            _Button.Invoke(new System.EventHandler(delegate
            {
                _Button.PerformClick();
            }));
        }
        #endregion

        #region "Net TextBox"
        /// <summary>
        /// Sichtbarkeit und Aktivität einer Textbox autauschen.
        /// </summary>
        /// <param name="_Textbox">Textbox für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void TextBoxInvoke(TextBox _Textbox, bool _Visible, bool _Enable)
        {
            _Textbox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Textbox.Visible = _Visible;
                                                            _Textbox.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text-Eigenschaft einer Textbox autauschen.
        /// </summary>
        /// <param name="_Textbox">Textbox für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Text">Text-Eigenschaft</param>
        public static void TextBoxInvoke(TextBox _Textbox, string _Text)
        {
            // Setting Text replaces the whole content; the RichTextBox overload appends instead.
            _Textbox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Textbox.Text = _Text;
                                                        }));
        }
        #endregion

        #region "Net Label"
        /// <summary>
        /// Sichtbarkeit und Aktivität des Labels autauschen.
        /// </summary>
        /// <param name="_Label">Label für das die Eigenschaft verändert werden soll</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void LabelInvoke(Label _Label, bool _Visible, bool _Enable)
        {
            _Label.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Label.Visible = _Visible;
                                                            _Label.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text-Eigenschaft des Labels autauschen.
        /// </summary>
        /// <param name="_Label">Label für das die Eigenschaft verändert werden soll</param>
        /// <param name="_Text">Text-Eigenschaft</param>
        public static void LabelInvoke(Label _Label, string _Text)
        {
            _Label.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Label.Text = _Text;
                                                        }));
        }
        #endregion

        #region "Net ListBox"
        /// <summary>
        /// Sichtbarkeit und Aktivität der Listbox autauschen.
        /// </summary>
        /// <param name="_Listbox">Listbox für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void ListBoxInvoke(ListBox _Listbox, bool _Visible, bool _Enable)
        {
            _Listbox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _Listbox.Visible = _Visible;
                                                            _Listbox.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text-Eigenschaft der Listbox autauschen.
        /// </summary>
        /// <param name="_Listbox">Listbox für die die Eigenschaft verändert werden soll</param>
        /// <param name="_Text">Text-Eigenschaft</param>
        public static void ListBoxInvoke(ListBox _Listbox, string _Text)
        {
            // On a ListBox, setting Text selects the first item whose text matches; it adds no
            // item.
            _Listbox.Invoke(new System.EventHandler(delegate
                {
                    _Listbox.Text = _Text;
                }));
        }
        #endregion

        #region "RichTextBox"
        /// <summary>
        /// Sichtbar und aktiv Status einer RickTextBox im Control zuweisen.
        /// </summary>
        /// <param name="_RichTextBox">RichTextBox</param>
        /// <param name="_Visible">Visible-Eigenschaft</param>
        /// <param name="_Enable">Enable-Eigenschaft</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox, bool _Visible, bool _Enable)
        {
            // For one control, call these overloads from the same worker thread so their changes
            // reach the UI thread in call order.
            _RichTextBox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _RichTextBox.Visible = _Visible;
                                                            _RichTextBox.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Text in einer RickTextBox hinzufügen.
        /// </summary>
        /// <param name="_RichTextBox">RichTextBox, der der Inhalt hinzugefügt wird.</param>
        /// <param name="_AppendText">Text der angehängt werden soll</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox, string _AppendText)
        {
            // Setting SelectedText to empty deletes any highlighted text first. AppendText then
            // leaves the caret at the end, so ScrollToCaret brings the new text into view.
            _RichTextBox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _RichTextBox.SelectedText = string.Empty;
                                                            _RichTextBox.AppendText(_AppendText);
                                                            _RichTextBox.ScrollToCaret();
                                                            _RichTextBox.Refresh();
                                                        }));
        }

        /// <summary>
        /// Text in einer RickTextBox löschen.
        /// </summary>
        /// <param name="_RichTextBox">RichTextBox, deren Inhalt gelöscht wird.</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox)
        {
            // Refresh repaints at once, so the cleared box is visible before the next append.
            _RichTextBox.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _RichTextBox.Clear();
                                                            _RichTextBox.Refresh();
                                                        }));
        }
        #endregion

        #region "DateTimePiker"
        /// <summary>
        /// Sichtbar und aktiv Status eines DateTimePickers zuweisen.
        /// </summary>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, bool _Visible, bool _Enable)
        {
            _DateTimePicker.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _DateTimePicker.Visible = _Visible;
                                                            _DateTimePicker.Enabled = _Enable;
                                                        }));
        }

        /// <summary>
        /// Format einer Zeitinformation zuweisen.
        /// </summary>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, DateTimePickerFormat _DateTimePickerFormat)
        {
            _DateTimePicker.Invoke(new System.EventHandler(delegate
                                                        {
                                                            _DateTimePicker.Format = _DateTimePickerFormat;
                                                        }));
        }

        /// <summary>
        /// Text Eigenschaft zuweisen.
        /// </summary>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, string _Text)
        {
            // The text is parsed as a date in the current culture and sets the picker's value;
            // unparsable text throws.
            _DateTimePicker.Invoke(new System.EventHandler(delegate
                {
                    _DateTimePicker.Text = _Text;
                }));
        }
        #endregion
    }
}
