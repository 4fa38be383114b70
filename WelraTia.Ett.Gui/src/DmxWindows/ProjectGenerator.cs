using System;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui.DmxWindows
{
    /// <summary>
    /// Input of the project generator: how many one-channel groups of which type to build, and
    /// which group addresses to link to their objects.
    /// </summary>
    public partial class ProjectGenerator : UserControl, IProjectGenerator
    {
        private ProjectGeneratorPresenter m_Presenter;

        public ProjectGenerator()
        {
            InitializeComponent();
            Translate();
            m_Presenter = new ProjectGeneratorPresenter(this);
        }

        public int DmxChannelCount
        {
            get { return (int)numericUpDown_ChannelCount.Value; }
        }

        public bool AssocAddre
        {
            get { return checkBox_AssocAddre.Checked; }
        }

        public bool MasterAssoc
        {
            get { return checkBox_MasterAssoc.Checked; }
        }

        /// <summary>
        /// Index 0, 1 or 2 in the order the presenter maps the group types.
        /// </summary>
        public int GruppenTyp
        {
            get { return comboBox_GroupTyp.SelectedIndex; }
        }

        private void Translate()
        {
            string ns = ETTTranslator.NameSpace(MethodInfo.GetCurrentMethod());
            ETTTranslator.Instance.TranslateUserControl(ns, this);

            // The combo box is skipped by the control walk, so its entries are looked up here.
            ETTTranslatedTextCollection texte = new ETTTranslatedTextCollection();
            texte.Add("Switch");
            texte.Add("Dimming");
            texte.Add("Value");
            ETTTranslator.Instance.Translate(ns, "ProjectGeneratorCollection", texte);
            comboBox_GroupTyp.Items.AddRange(new object[] { texte.Value("Switch"), texte.Value("Dimming"), texte.Value("Value") });
            comboBox_GroupTyp.SelectedIndex = 0;
        }

        /// <summary>
        /// Assumes the control is hosted inside a Form.
        /// </summary>
        private void CloseWindow()
        {
            ((Form)TopLevelControl).Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            m_Presenter.Confirm();
            CloseWindow();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            CloseWindow();
        }

        private void btn_Associate_Click(object sender, EventArgs e)
        {
            m_Presenter.AssociateGAs(textBox_StartTag.Text, textBox_EndTag.Text, textBox_Separator.Text);
            CloseWindow();
        }
    }
}
