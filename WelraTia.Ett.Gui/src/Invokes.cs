using System;
using System.Windows.Forms;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Every helper marshals its change through Control.Invoke, so the calling thread waits until
    /// the UI thread has run it. Any exception from the change is rethrown on the caller. The
    /// control's handle must already exist. Calling from the UI thread itself runs the change
    /// directly. A background caller deadlocks if the UI thread is blocked waiting for that caller.
    /// </summary>
    public static class Invokes
    {
        /// <summary>Set Control Visibility and Enabled</summary>
        /// <param name="_Control">Control</param>
        /// <param name="_Visible">Visibility</param>
        /// <param name="_Enable">Enabled</param>
        public static void ControlInvoke(Control _Control, bool _Visible, bool _Enable)
        {
            // Visible is applied before Enabled inside one UI-thread call, so no repaint falls
            // between the two changes.
            _Control.Invoke(new EventHandler(delegate
            {
                _Control.Visible = _Visible;
                _Control.Enabled = _Enable;
            }));
        }

        /// <summary>Add Treenode </summary>
        /// <param name="_Control">Treeview</param>
        /// <param name="_Node">Treenode</param>
        public static void TreeNodeInvoke(TreeView _Control, TreeNode _Node)
        {
            _Control.Invoke(new EventHandler(delegate
            {
                // A TreeNode can belong to only one tree, so adding a node that is already in a
                // tree throws instead of moving it.
                _Control.Nodes.Add(_Node);
            }));
        }

        /// <summary>Set Control Text</summary>
        /// <param name="_Control">Control</param>
        /// <param name="_Text">String</param>
        public static void ControlInvoke(Control _Control, string _Text)
        {
            _Control.Invoke(new EventHandler(delegate
            {
                _Control.Text = _Text;
            }));
        }

        /// <summary>Set Button Visiblitiy und Enabled</summary>
        /// <param name="_Button">Button, to be set</param>
        /// <param name="_Visible">Visiblity</param>
        /// <param name="_Enable">Enabled</param>
        public static void ButtonInvoke(Button _Button, bool _Visible, bool _Enable)
        {
            _Button.Invoke(new EventHandler(delegate
            {
                _Button.Visible = _Visible;
                _Button.Enabled = _Enable;
            }));
        }

        /// <summary>Set Button Text</summary>
        /// <param name="_Button">Button, to be set</param>
        /// <param name="_Text">Text</param>
        public static void ButtonInvoke(Button _Button, string _Text)
        {
            _Button.Invoke(new EventHandler(delegate
            {
                _Button.Text = _Text;
                // Repaints immediately so the new caption shows before any longer work queued on
                // the UI thread.
                _Button.Refresh();
            }));
        }

        /// <summary>Call PerfomClick Method of Button</summary>
        /// <param name="_Button">Button, to be set</param>
        public static void ButtonInvoke(Button _Button)
        {
            _Button.Invoke(new EventHandler(delegate
            {
                // Click handlers run on the UI thread and the caller waits until they return. No
                // Click is raised while the button is hidden or disabled.
                _Button.PerformClick();
            }));
        }

        /// <summary>Set TextBox Visibility and Enabled</summary>
        /// <param name="_Textbox">Textbox, to be set</param>
        /// <param name="_Visible">Visibility</param>
        /// <param name="_Enable">Enabled</param>
        public static void TextBoxInvoke(TextBox _Textbox, bool _Visible, bool _Enable)
        {
            _Textbox.Invoke(new EventHandler(delegate
            {
                _Textbox.Visible = _Visible;
                _Textbox.Enabled = _Enable;
            }));
        }

        /// <summary>Set Textbox Text</summary>
        /// <param name="_Textbox">Textbox, to be set</param>
        /// <param name="_Text">Text</param>
        public static void TextBoxInvoke(TextBox _Textbox, string _Text)
        {
            _Textbox.Invoke(new EventHandler(delegate
            {
                _Textbox.Text = _Text;
            }));
        }

        /// <summary>Set Label Visiblitiy and Enabled</summary>
        /// <param name="_Label">Label, to be set</param>
        /// <param name="_Visible">Visibility</param>
        /// <param name="_Enable">Enabled</param>
        public static void LabelInvoke(Label _Label, bool _Visible, bool _Enable)
        {
            _Label.Invoke(new EventHandler(delegate
            {
                _Label.Visible = _Visible;
                _Label.Enabled = _Enable;
            }));
        }

        /// <summary>Set Label Text</summary>
        /// <param name="_Label">Label, to be set</param>
        /// <param name="_Text">string</param>
        public static void LabelInvoke(Label _Label, string _Text)
        {
            _Label.Invoke(new EventHandler(delegate
            {
                _Label.Text = _Text;
            }));
        }

        /// <summary>Set Listbox Visibility and Enabled</summary>
        /// <param name="_Listbox">Listbox, to be Set</param>
        /// <param name="_Visible">Visibility</param>
        /// <param name="_Enable">Enabled</param>
        public static void ListBoxInvoke(ListBox _Listbox, bool _Visible, bool _Enable)
        {
            _Listbox.Invoke(new EventHandler(delegate
                {
                    _Listbox.Visible = _Visible;
                    _Listbox.Enabled = _Enable;
                }));
        }

        /// <summary>Set Listbox Text</summary>
        /// <param name="_Listbox">Listbox, to be set</param>
        /// <param name="_Text">String</param>
        public static void ListBoxInvoke(ListBox _Listbox, string _Text)
        {
            _Listbox.Invoke(new EventHandler(delegate
                {
                    // Setting a ListBox's Text selects the first item whose text matches rather
                    // than adding an item.
                    _Listbox.Text = _Text;
                }));
        }

        /// <summary>Set RichtextBox Visiblity and Enabled</summary>
        /// <param name="_RichTextBox">Richtextbox to be set</param>
        /// <param name="_Visible">Visiblity</param>
        /// <param name="_Enable">Enabled</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox, bool _Visible, bool _Enable)
        {
            _RichTextBox.Invoke(new EventHandler(delegate
                {
                    _RichTextBox.Visible = _Visible;
                    _RichTextBox.Enabled = _Enable;
                }));
        }

        /// <summary>Append a text to a RichtextBox</summary>
        /// <param name="_RichTextBox">Richtextbox, to be set</param>
        /// <param name="_AppendText">Text to append</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox, string _AppendText)
        {
            _RichTextBox.Invoke(new EventHandler(delegate
                {
                    _RichTextBox.Select(_RichTextBox.TextLength, 0);
                    _RichTextBox.AppendText(_AppendText);
                    // AppendText leaves the caret at the end, so scrolling to it keeps the newest
                    // log text in view.
                    _RichTextBox.ScrollToCaret();
                    // Repaints at once so appended text shows even while the UI thread stays busy
                    // with further invokes.
                    _RichTextBox.Refresh();
                }));
        }

        /// <summary>Clear RichTextBox</summary>
        /// <param name="_RichTextBox">Richtextbox, to be set</param>
        public static void RichTextBoxInvoke(RichTextBox _RichTextBox)
        {
            _RichTextBox.Invoke(new EventHandler(delegate
                {
                    _RichTextBox.Clear(); 
                    // Repaints at once so the emptied box shows before the next append arrives.
                    _RichTextBox.Refresh();
                }));
        }

        /// <summary>Set DatetimeBox Visibility and Enabled</summary>
        /// <param name="_DateTimePicker">DateTimeBox, to be set</param>
        /// <param name="_Visible">Visibility</param>
        /// <param name="_Enable">Enabled</param>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, bool _Visible, bool _Enable)
        {
            _DateTimePicker.Invoke(new EventHandler(delegate
            {
                _DateTimePicker.Visible = _Visible;
                _DateTimePicker.Enabled = _Enable;
            }));
        }

        /// <summary>Set DatetimeBox Format</summary>
        /// <param name="_DateTimePicker">DateTimeBox, to be Set</param>
        /// <param name="_DateTimePickerFormat">Format</param>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, DateTimePickerFormat _DateTimePickerFormat)
        {
            _DateTimePicker.Invoke(new EventHandler(delegate
            {
                _DateTimePicker.Format = _DateTimePickerFormat;
            }));
        }

        /// <summary>Set DateTimPicker Text</summary>
        /// <param name="_DateTimePicker">DateTimeBox, to be set</param>
        /// <param name="_Text">Text</param>
        public static void DateTimePikerInvoke(DateTimePicker _DateTimePicker, string _Text)
        {
            _DateTimePicker.Invoke(new EventHandler(delegate
            {
                // The string is parsed into the picker's Value using the current culture.
                // Unparseable text throws, and the exception reaches the calling thread.
                _DateTimePicker.Text = _Text;
            }));
        }
    }
}
