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
    /// Detail table right of the trees: a caption and a table of the node selected in the KNX or
    /// DMX tree, both filled by MainWindowPresenter.
    /// </summary>
    public partial class MainWindow : UserControl, IMainWindow
    {
        private MainWindowPresenter m_Presenter;
        private ushort[] m_WidthsPercent;

        /// <summary>
        /// The presenter registers with the KNX and DMX presenters, so both tree views must exist
        /// before this control is built.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            m_Presenter = new MainWindowPresenter(this);
        }

        #region Captions of the tables

        // Until CheckTranslatedTexte has run, the captions come straight from the shared text table.
        private string m_DmxChannel;
        private string m_DmxGruppe;
        private string m_DmxGruppen;
        private string m_Groupaddress;
        private string m_knxObj;
        private string m_Maingroups;
        private string m_Midgroups;
        private string m_Subgroups;

        public string MainWindow_DmxChannel
        {
            get { return m_DmxChannel ?? TranslatedTexte.Instance.MainWindow_DmxChannel; }
            set { m_DmxChannel = value; }
        }
        public string MainWindow_DmxGruppe
        {
            get { return m_DmxGruppe ?? TranslatedTexte.Instance.MainWindow_DmxGruppe; }
            set { m_DmxGruppe = value; }
        }
        public string MainWindow_DmxGruppen
        {
            get { return m_DmxGruppen ?? TranslatedTexte.Instance.MainWindow_DmxGruppen; }
            set { m_DmxGruppen = value; }
        }
        public string MainWindow_Groupaddress
        {
            get { return m_Groupaddress ?? TranslatedTexte.Instance.MainWindow_Groupaddress; }
            set { m_Groupaddress = value; }
        }
        public string MainWindow_knxObj
        {
            get { return m_knxObj ?? TranslatedTexte.Instance.MainWindow_knxObj; }
            set { m_knxObj = value; }
        }
        public string MainWindow_Maingroups
        {
            get { return m_Maingroups ?? TranslatedTexte.Instance.MainWindow_Maingroups; }
            set { m_Maingroups = value; }
        }
        public string MainWindow_Midgroups
        {
            get { return m_Midgroups ?? TranslatedTexte.Instance.MainWindow_Midgroups; }
            set { m_Midgroups = value; }
        }
        public string MainWindow_Subgroups
        {
            get { return m_Subgroups ?? TranslatedTexte.Instance.MainWindow_Subgroups; }
            set { m_Subgroups = value; }
        }

        #endregion

        #region Interface IMainWindow

        /// <summary>
        /// Takes the captions in the loaded language from the shared text table.
        /// </summary>
        public void CheckTranslatedTexte()
        {
            TranslatedTexte texte = TranslatedTexte.Instance;
            MainWindow_DmxChannel = texte.MainWindow_DmxChannel;
            MainWindow_DmxGruppe = texte.MainWindow_DmxGruppe;
            MainWindow_DmxGruppen = texte.MainWindow_DmxGruppen;
            MainWindow_Groupaddress = texte.MainWindow_Groupaddress;
            MainWindow_knxObj = texte.MainWindow_knxObj;
            MainWindow_Maingroups = texte.MainWindow_Maingroups;
            MainWindow_Midgroups = texte.MainWindow_Midgroups;
            MainWindow_Subgroups = texte.MainWindow_Subgroups;
        }

        /// <summary>
        /// May be called from any thread. Null clears the table. The widths are percentages of
        /// the table width; alignment 0 is left, any other value right. The column names
        /// ("col_...") are the translation keys of the headers.
        /// </summary>
        public void FillTable(DataTable table, ushort[] widthsPercent, ushort[] align)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(delegate(object s, EventArgs e) { FillTable(table, widthsPercent, align); }));
                return;
            }

            dataGridView.DataSource = null;
            dataGridView.Columns.Clear();
            if (table == null)
            {
                return;
            }

            dataGridView.DataSource = table;
            m_WidthsPercent = widthsPercent;

            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            for (int i = 0; i < dataGridView.Columns.Count && i < table.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridView.Columns[i];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = ETTTranslator.Instance.Translate(nameSpace, this.Name, table.Columns[i].ColumnName);
                if (align != null && i < align.Length)
                {
                    column.DefaultCellStyle.Alignment = (align[i] == 0) ? DataGridViewContentAlignment.MiddleLeft
                                                                        : DataGridViewContentAlignment.MiddleRight;
                }
            }
            SetColumnWidths();
        }

        /// <summary>
        /// Shares the table width out by the percentages of the last FillTable, again whenever
        /// the table changes its size.
        /// </summary>
        private void SetColumnWidths()
        {
            if (m_WidthsPercent == null)
            {
                return;
            }
            int width = dataGridView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            for (int i = 0; i < dataGridView.Columns.Count && i < m_WidthsPercent.Length; i++)
            {
                dataGridView.Columns[i].Width = Math.Max(width * m_WidthsPercent[i] / 100, 10);
            }
        }

        private void dataGridView_Resize(object sender, EventArgs e)
        {
            SetColumnWidths();
        }

        /// <summary>
        /// May be called from any thread. Null clears the caption.
        /// </summary>
        public void SetCaption(string caption)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(delegate(object s, EventArgs e) { SetCaption(caption); }));
                return;
            }

            labelCaption.Text = caption ?? string.Empty;
        }

        #endregion
    }
}
