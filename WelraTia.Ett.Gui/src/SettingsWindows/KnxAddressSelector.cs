/*
 * A dialog for choosing a KNX group address set from a read-only grid. It passes itself to a
 * KnxAddressSelectorPresenter, acting as its view through FillTable, GetSelectedAddressIndex and
 * showNotification. The OK button, the Enter key and double-clicks in the grid all call the
 * presenter's Confirm and then set DialogResult to OK, which closes the form when it was opened
 * with ShowDialog. Cancel and Escape close it without calling Confirm.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.SettingsWindows
{
    public partial class KnxAddressSelector : Form, IKnxAddressSelector
    {
        /// <summary>
        /// Built in the constructor with this form as its view. Every confirm path goes through it.
        /// </summary>
        KnxAddressSelectorPresenter m_Presenter;

        public object SelectedAddress { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public KnxAddressSelector()
        {
            InitializeComponent();

            Translate();
            m_Presenter = new KnxAddressSelectorPresenter(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Only a form with a manual start position is placed relative to its owner. The helper
            // gets both windows' bounds and the owner's count of owned forms.
            if (this.Owner != null && this.StartPosition == System.Windows.Forms.FormStartPosition.Manual)
            {
                Location = WindowPositionHelper.CalculatePos(Owner.Left, Owner.Width, Width, Owner.Top, Owner.Height, Height, Owner.OwnedForms.Length);
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Confirm runs before DialogResult is set, so the presenter still reads the current
            // grid selection while the form is open.
            m_Presenter.Confirm();
            DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape are routed to the button handlers and reported as handled by
            // returning true.
            if (keyData == Keys.Return)
            {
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
        /// Gibt den Index des Adressensets, das in der Tabelle selektiert ist zurueck.</summary>
        /// <returns>Index des ausgewaehlten Adressensetzes in der Tabelle</returns>
        public int GetSelectedAddressIndex()
        {
            // Returns -1 when no row is selected. SelectedRows only holds rows because
            // FillTable sets full-row selection.
            if(this.dataGridView_AddressTable.SelectedRows.Count > 0)
            {
                return this.dataGridView_AddressTable.SelectedRows[0].Index;
            }
            else
                return -1;
        }
        /// <summary>
        /// Display a notification dialog box with the specified message.
        /// </summary>
        /// <param name="p">The mesage to display in the dialog box</param>
        public void showNotification(String p)
        {
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void FillTable(DataTable dt)
        {
            this.dataGridView_AddressTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_AddressTable.DataSource = dt;
        }

        private void Translate()
        {
            ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }

        /// <summary>
        /// A double-click confirms in the same way as the OK button.
        /// </summary>
        private void dataGridView_AddressTable_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            m_Presenter.Confirm();
            DialogResult = DialogResult.OK;
        }

        private void dataGridView_AddressTable_DoubleClick(object sender, EventArgs e)
        {
            m_Presenter.Confirm();
            DialogResult = DialogResult.OK;
        }
    }


}
