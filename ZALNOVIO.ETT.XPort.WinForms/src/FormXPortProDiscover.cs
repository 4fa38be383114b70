/*
 * Shows a dialog that searches for XPort Pro gateways and lets the user pick one. OnShown starts
 * Search, which clears the results, disables both buttons and starts the discovery for the product
 * code. The discovery answers through the BroadcastResult event. The handler marshals it onto the
 * UI thread, where ShowResult refills the list and re-enables the buttons. OK or a double-click
 * copies the selected entry into Data and closes with OK. The event subscription is removed when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.XPort.Events;

namespace ZALNOVIO.ETT.XPort.WinForms
{
    /// <summary>
    /// Searches the networks for XPort Pro gateways (XPortDiscover) and lists them as "MAC - IP".
    /// ShowDialog returns OK when the user picks one; Data then holds it.
    /// </summary>
    public partial class FormXPortProDiscover : Form
    {
        /// <summary>
        /// Product code of the XPort Pro in the discovery reply.
        /// </summary>
        private const string LTX_PRODUCT = "E5";

        private XPortDiscover m_Discover;
        /// <summary>
        /// Kept in the same order as the list box items, so a list box index is also an index into
        /// this list; buttonOk_Click relies on that.
        /// </summary>
        private List<XPortData> m_Liste = new List<XPortData>();
        private ETTTranslatedTextCollection m_Texte;
        private XPortData m_Data;

        /// <summary>
        /// The gateway picked with OK; null before.
        /// </summary>
        public XPortData Data
        {
            get { return m_Data; }
        }

        public FormXPortProDiscover()
        {
            InitializeComponent();

            m_Texte = new ETTTranslatedTextCollection();
            m_Texte.Add("Searching");
            m_Texte.Add("NoGatewayFound");

            string nameSpace = ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            ETTTranslator.Instance.Translate(nameSpace, this);
            ETTTranslator.Instance.Translate(nameSpace, "Texte", m_Texte);

            m_Discover = new XPortDiscover();
            m_Discover.BroadcastResult += new EventHandler<XPortDiscoverResult>(m_Discover_BroadcastResult);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Search();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate instance removes the subscription because delegates compare equal
            // when their target and method match.
            m_Discover.BroadcastResult -= new EventHandler<XPortDiscoverResult>(m_Discover_BroadcastResult);
            base.OnFormClosed(e);
        }

        private void Search()
        {
            m_Liste.Clear();
            listBoxDevices.Items.Clear();
            labelInfo.Text = m_Texte.Value("Searching");
            // Both buttons stay disabled until ShowResult runs, so no second search starts and OK
            // cannot pick from the cleared list meanwhile.
            buttonSearch.Enabled = false;
            buttonOk.Enabled = false;
            m_Discover.Execute(LTX_PRODUCT);
        }

        /// <summary>
        /// Raised on the search thread; the list is filled on the UI thread. A window closed
        /// before the answer takes no result.
        /// </summary>
        private void m_Discover_BroadcastResult(object sender, XPortDiscoverResult e)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            // The window can still close between the check above and Invoke; Invoke then throws
            // ObjectDisposedException or InvalidOperationException, and both are swallowed so the
            // result is dropped.
            try
            {
                Invoke(new MethodInvoker(delegate { ShowResult(e); }));
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        private void ShowResult(XPortDiscoverResult e)
        {
            m_Liste.Clear();
            listBoxDevices.Items.Clear();
            if (e.IsOk)
            {
                m_Liste.AddRange(e.Liste);
                foreach (XPortData x in m_Liste)
                {
                    listBoxDevices.Items.Add(string.Format("{0} - {1}", x.MAC, x.IPAddr));
                }
                // A successful search with no gateway shows the not-found text; a failed search
                // shows the result's own message instead.
                labelInfo.Text = (m_Liste.Count > 0) ? string.Empty : m_Texte.Value("NoGatewayFound");
            }
            else
            {
                labelInfo.Text = e.Message;
            }
            if (listBoxDevices.Items.Count > 0)
            {
                // Preselecting the first entry lets Enter, the dialog's AcceptButton, pick it at
                // once.
                listBoxDevices.SelectedIndex = 0;
            }
            buttonSearch.Enabled = true;
            buttonOk.Enabled = listBoxDevices.Items.Count > 0;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            int idx = listBoxDevices.SelectedIndex;
            // The list box double-click also calls this handler, even when the list is empty or
            // nothing is selected, so an index outside the list is ignored.
            if (idx < 0 || idx >= m_Liste.Count)
                return;
            m_Data = m_Liste[idx];
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
