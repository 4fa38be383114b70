using System;
using System.Reflection;
using System.Windows.Forms;

using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    public partial class EditDmxObject : UserControl, IEditDmxObject
    {
        // Presenter of the Control.
        EditDmxObjectPresenter presenter;

        /// <summary>
        /// Sets the object number shown in the control.
        /// </summary>
        public string ObjectNumber
        {
            // Write-only. The designer disables the text box, so the object number is display-only
            // and the user cannot change it here.
            set
            {
                textBox_ObjectNumber.Text = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because Translate works on the controls it creates.
        /// The presenter is built last, once every control exists.
        /// </summary>
        public EditDmxObject()
        {
            InitializeComponent();

            Translate();
            // Initialisierung des Presenters
            this.presenter = new EditDmxObjectPresenter(this);
        }

        /// <summary>
        /// Liefert die Übersetzungstabelle für diese View zurück.
        /// </summary>
        /// <param name="c">TranslatedTextCollection</param>
        public ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection c)
        {
            // Fills the caller's collection in place and returns that same instance. The namespace
            // key comes from this method's own type.
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), "EditDmxObjectCollection", c);  
            return c;
        }  

        /// <summary>
        /// Gibt den KNX-Komunikations-Status des KnxObjektes zurueck in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <returns>Komunikations-Status des KnxObjektes</returns>
        public bool GetComunicationFlag()
        {
            // Each flag is read straight from its check box, and no separate copy is kept.
            // Whatever the box shows is what the presenter gets.
            return this.checkBox_Communication.Checked;
        }

        /// <summary>
        /// Setzt den KNX-Komunikations-Status des KnxObjektes in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <param name="flag">Komunikations-Status des KnxObjektes</param>
        public void SetComunicationFlag (bool flag)
        {
            this.checkBox_Communication.Checked = flag;
            return;
        }

        /// <summary>
        /// Gibt den KNX-Lese-Status des KnxObjektes zurueck in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <returns>Lese-Status des KnxObjektes</returns>
        public bool GetReadFlag()
        {
            return this.checkBox_Read.Checked;
        }

        /// <summary>
        /// Setzt den KNX-Lese-Status des KnxObjektes in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <param name="flag">Lese-Status des KnxObjektes</param>
        public void SetReadFlag(bool flag)
        {
            this.checkBox_Read.Checked = flag;
            return;
        }

        /// <summary>
        /// Gibt den KNX-Schreib-Status des KnxObjektes zurueck in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <returns>Schreib-Status des KnxObjektes</returns>
        public bool GetWriteFlag()
        {
            return this.checkBox_Write.Checked;
        }

        /// <summary>
        /// Setzt den KNX-Schreib-Status des KnxObjektes in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <param name="flag">Schreib-Status des KnxObjektes</param>
        public void SetWriteFlag(bool flag)
        {
            checkBox_Write.Checked = flag;
            return;
        }

        /// <summary>
        /// Gibt den KNX-Uebertragungs-Status des KnxObjektes zurueck in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <returns>Uebertragungs-Status des KnxObjektes</returns>
        public bool GetTransmitFlag()
        {
            return checkBox_Transmit.Checked;
        }

        /// <summary>
        /// Setzt den KNX-Uebertragungs-Status des KnxObjektes in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <param name="flag">Uebertragungs-Status des KnxObjektes</param>
        public void SetTransmitFlag(bool flag)
        {
            checkBox_Transmit.Checked = flag;
            return;
        }

        /// <summary>
        /// Gibt den KNX-Update-Status des KnxObjektes zurueck in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <returns>Update-Status des KnxObjektes</returns>
        public bool GetUpdateFlag()
        {
            return this.checkBox_Update.Checked;
        }

        /// <summary>
        /// Setzt den KNX-Update-Status des KnxObjektes in Abhängigkeit von den gesetzten Checkboxen.
        /// </summary>
        /// <param name="flag">Update-Status des KnxObjektes</param>
        public void SetUpdateFlag(bool flag)
        {
            this.checkBox_Update.Checked = flag;
            return;
        }

        /// <summary>
        /// ReadOnInit follows the same rule as the other flags: the check box state is the only
        /// store.
        /// </summary>
        public bool GetReadOnInitFlag()
        {
            return this.checkBox_ReadOnInit.Checked;
        }

        public void SetReadOnInitFlag(bool flag)
        {
            this.checkBox_ReadOnInit.Checked = flag;
        }

        /// <summary>
        /// Setzt die Prioritaet des KnxObjektes in das Prioritaets-Field.
        /// </summary>
        public void SetPriority(String text)
        {
            // Priority, length and data type are disabled in the designer. Setting Text only
            // displays the value and offers no choice to the user.
            comboBox_Priority.Text = text;
        }

        /// <summary>
        /// Setzt die Laenge des KnxObjektes in das Laengen-Field.
        /// </summary>
        public void SetLenth(String text)
        {
            textBox_Length.Text = text;
        }

        /// <summary>
        /// Setzt den Datentype des KnxObjektes in das Datentypen-Field.
        /// </summary>
        public void SetDatatype(String text)
        {
            comboBox_Datatype.Text = text;
        }
        /// <summary>
        /// Display a notification dialog box with the specified message.
        /// </summary>
        /// <param name="p">The mesage to display in the dialog box</param>
        public void showNotification(String p)
        {
            // The same message is used as both caption and body text.
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Schliesst das EditDmxObject-Fenster.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)this.TopLevelControl).Close();
        }

        /// <summary>
        /// Enter confirms and Escape cancels from anywhere in the control, including inside a text
        /// box or combo box. Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // The click handlers ignore sender and arguments, so placeholder objects are
                // enough here.
                btn_Ok_Click(new object(), new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                btn_Cancel_Click(new object(), new EventArgs());
            } 
            else
                return false;
            
            return true;
        }

        /// <summary>
        /// Übersetzt die Gui Elemente des Forms.
        /// </summary>
        private void Translate()
        {
            // TranslateUserControl is used here because this is a UserControl, not a Form.
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this); 
        } 
        #region EventHandler
        /// <summary>
        /// Event handler wenn der Button btn_Ok geklickt wird.
        /// </summary>
        /// <param name="sender">Object : Auslöser der Events</param>
        /// <param name="e">EventArgs</param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // OK goes through the presenter, which decides what happens next. Cancel below skips
            // the presenter and closes the hosting form directly.
            presenter.Confirm();
        }
        /// <summary>
        /// Event handler wenn der Button btn_Cancel geklickt wird.
        /// </summary>
        /// <param name="sender">Object : Auslöser der Events</param>
        /// <param name="e">EventArgs</param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // schließt das EditDmxObject-Fenster
            CloseWindow();
        }
        #endregion
    }
}
