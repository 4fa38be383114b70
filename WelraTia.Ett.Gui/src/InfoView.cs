/*
 * A status bar control whose values are pushed in by a presenter through setter-only properties.
 * The constructor creates the presenter and copies three maximum counts from it once. Count fields
 * show "label: used/remaining", where remaining is the maximum minus the value. Label texts come
 * from the TranslatedTexte singleton, fetched on the first Translate call. The KNXObjects setter
 * calls Translate each time, but the other text-building setters read m_Texte directly, so they
 * need Translate or KNXObjects to have run first.
 */
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
   public partial class InfoView : UserControl, IInfoView
   {
		private InfoViewPresenter m_Presenter;
		private TranslatedTexte m_Texte;
		private int m_MaxKNXObjects;
		private int m_MaxKNXConnections;
		private int m_MaxDmxMasterConnections;
	   /// <summary>
	   /// Holds the wildcard address string until IPAddr is set; a right-click builds its link from
	   /// this value.
	   /// </summary>
	   private string m_IPAddr = IPAddress.Any.ToString();

      public InfoView()
      {
         this.InitializeComponent();
		   m_Presenter = new InfoViewPresenter( this );
		   m_MaxKNXObjects = m_Presenter.FixValues_MAX_KNX_OBJECTS;
		   m_MaxKNXConnections = m_Presenter.FixValues_MAX_KNX_CONNECTIONS;
			m_MaxDmxMasterConnections = m_Presenter.FixValues_MAX_DMX_MASTER_CONNECTIONS;
      }

		private void CheckTranslatedTexte()
		{
			if( m_Texte == null )
			{
				m_Texte = TranslatedTexte.Instance;
			}
		}

      #region Implementation of IInfoView

	   public bool Dirty
	   {
		   set
		   {
				// True shows an asterisk and false a single space.
				this.status_Dirty.Text = value ? "*" : " ";
		   }
	   }

	   public string StatusMode
	   {
		   set
		   {
				this.status_Mode.Text = value;
		   }
	   }

	   public int KNXObjects
	   {
		   set
		   {
				// Need texttranslation allways after changing language)
				Translate();

				// With a maximum of 100 and a value of 30, the label reads "text: 30/70"; a value
				// above the maximum gives a negative remainder.
				this.status_KNXObjects.Text = string.Format( "{0}: {1}/{2}", m_Texte.StatusToolTips_KNXObjects, value, m_MaxKNXObjects - value );
		   }
	   }

	   public int KNXConnections
	   {
		   set
		   {
				this.status_KNXConnections.Text = string.Format( "{0}: {1}/{2}", m_Texte.StatusToolTips_KNXConnections, value, m_MaxKNXConnections - value );
		   }
	   }

	   public int DmxMasterConnections
	   {
		   set
		   {
				this.status_DmxMasterConnections.Text = string.Format( "{0}: {1}/{2}", m_Texte.StatusToolTips_DmxMasterConnections, value, m_MaxDmxMasterConnections - value );
		   }
	   }

	   public bool MasterInfoVisible
	   {
		   set { status_DmxMasterConnections.Visible = value; }
	   }

	   public string IPAddr
	   {
		   set
		   {
			   // The address is kept so that a later right-click opens this address.
			   m_IPAddr = value;
				this.status_IPAddr.Text = string.Format( "{0}: {1}", m_Texte.StatusToolTips_PCIPAddress, value );
		   }
	   }

	   public string Info
	   {
		   set
		   {
				this.status_Info.Text = value;
		   }
	   }

	   public void Translate()
      {
			CheckTranslatedTexte();
			this.status_Mode.ToolTipText = m_Texte.StatusToolTips_Mode;
			this.status_Dirty.ToolTipText = m_Texte.StatusToolTips_Dirty;
			this.status_KNXObjects.ToolTipText = m_Texte.StatusToolTips_KNXObjects;
			this.status_KNXConnections.ToolTipText = m_Texte.StatusToolTips_KNXConnections;
			this.status_DmxMasterConnections.ToolTipText = m_Texte.StatusToolTips_DmxMasterConnections;
			this.status_IPAddr.ToolTipText = m_Texte.StatusToolTips_PCIPAddress;
			this.status_Info.ToolTipText = m_Texte.StatusToolTips_Info;
      }

	   /// <summary>
	   /// Refreshes the tooltips first, then fills the given collection with the texts stored under
	   /// _Name.
	   /// </summary>
	   public void Translate( string _Name, ETTTranslatedTextCollection _Texte )
	   {
			this.Translate();
			ZALNOVIO.ETT.Language.ETTTranslator.Instance.Translate( ZALNOVIO.ETT.Language.ETTTranslator.NameSpace( MethodBase.GetCurrentMethod() ), _Name, _Texte );
		}

		#endregion
	
		private void status_IPAddr_Click( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			// A right-click tries to open the address as an http link with the system's default
			// handler and ignores any failure; other buttons go to the presenter.
			if( e.Button == MouseButtons.Right )
			{
				try
				{
					string url = "http://" + m_IPAddr;
					Process.Start( url );
				}
				catch
				{}
			}
			else
			{
				m_Presenter.EventIPAddr();
			}
		}
   }
}
