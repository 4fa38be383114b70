using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Table of the group addresses that fit the selected DMX object; OK or a double-click links
    /// the chosen one.
    /// </summary>
    public partial class AddDmxGroupAddress : UserControl, IAddDmxGroupAddress
    {
        private AddDmxGroupAddressPresenter m_Presenter;

        /// <summary>
        /// The presenter is built last, once the controls exist and are translated.
        /// </summary>
        public AddDmxGroupAddress()
        {
            InitializeComponent();

            Translate();
            m_Presenter = new AddDmxGroupAddressPresenter(this);
        }

        /// <summary>
        /// Returns the index of the selected row, or -1 when the table is empty.
        /// </summary>
        public int GetSelectedAddressIndex()
        {
            // SelectedRows only holds rows because FillTable sets full-row selection.
            if (this.dataGridView_AddressTable.SelectedRows.Count > 0)
            {
                return this.dataGridView_AddressTable.SelectedRows[0].Index;
            }
            else
                return -1;
        }

        /// <summary>
        /// Display a notification dialog box with the specified message.
        /// </summary>
        public void showNotification(String p)
        {
            MessageBox.Show(p, p, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public void FillTable(DataTable dt)
        {
            this.dataGridView_AddressTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_AddressTable.DataSource = dt;
        }

        /// <summary>
        /// Assumes the control is hosted inside a Form.
        /// </summary>
        public void CloseWindow()
        {
            ((Form)TopLevelControl).Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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

        private void Translate()
        {
            ETTTranslator.Instance.TranslateUserControl(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), this);
        }

        /// <summary>
        /// The bound columns exist only after binding, so their headers are translated here, in
        /// the region the constructor used (the host form renames the control afterwards).
        /// </summary>
        private void dataGridView_AddressTable_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn col in this.dataGridView_AddressTable.Columns)
            {
                col.HeaderText = ETTTranslator.Instance.Translate(ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod()), GetType().Name, col.Name);
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // The presenter closes the window once the address is linked.
            m_Presenter.Confirm();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        /// <summary>
        /// A double-click on the grid confirms, the same as OK.
        /// </summary>
        private void dataGridView_AddressTable_DoubleClick(object sender, EventArgs e)
        {
            m_Presenter.Confirm();
        }
    }
}
