/*
 * Backs a dialog with five email events. Each event has a KNX group address, an operation, a value
 * and an optional email setting. The constructor fills the email combo with translated EmailTypes
 * names, creates the five address slots, and Init loads the stored events into the view.
 * SetTextBox and EraseGroupAddress change one slot, numbered 1 to 5, and set the numeric limits
 * for its data type. Save copies the slots, operations, mail choices and values into the shared
 * data root arrays and marks the email data as saved.
 */
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
	public class EmailMasterPresenter
	{
		#region Fields

		private IEmailMaster m_View;
		private MainLogic m_MainLogic;
		private DataConnector m_DCon;
		/// <summary>
		/// Five slots indexed by box number minus 1. A slot stays null until SetTextBox or
		/// EraseGroupAddress fills it, and Save stores it as it is.
		/// </summary>
		private KnxAddressData[] m_KnxAddresses;

		#endregion

		#region Constructors

		public EmailMasterPresenter( IEmailMaster view )
		{
			m_View = view;
			m_MainLogic = (MainLogic)MainLogic.GetInstance;
			m_DCon = DataConnector.GetInstance();
			// The combo entries are set before Init, so the mail indexes Init pushes to the view
			// point into an existing list.
			m_View.ComboboxEMail = TranslateArray( System.Enum.GetNames( typeof( EmailTypes ) ) );
			m_KnxAddresses = new KnxAddressData[5];
			Init();
		}

		#endregion

		#region private Methods

		/// <summary>
		/// outArray is the same array as inArray, so the caller's array is overwritten with the
		/// translated strings.
		/// </summary>
		private string[] TranslateArray( string[] inArray )
		{
			string[] outArray;
			outArray = inArray;
			for( int i = 0; i < inArray.Length; i++ ) {
				outArray[i] = NotifyHelper.Translate( inArray[i] );
			}
			return outArray;
		}

		#endregion

		#region public Methods

		/// <summary>
		/// Returns true in every case.
		/// </summary>
		public bool CheckConsistancy()
		{
			bool success = true;

			return success;
		}

		public bool Save()
		{
			EMailMasterEvents[] masterEvents = m_DCon.GetDataRoot().EMailDatas.EMailMasterEventsArray;
			EMailSettings[] emailsettings = m_DCon.GetDataRoot().EMailDatas.EMailSettingArray;

			// The count is fixed at five, so both data arrays and the view's Operations and Mail
			// arrays need at least five entries. A mail index of 0 means no mail; any other n
			// selects emailsettings[n - 1], so 2 gives emailsettings[1].
			for( int i = 0; i < 5; i++ ) {
				masterEvents[i].Address = m_KnxAddresses[i];
				masterEvents[i].Operation = (BoolElement)m_View.Operations[i];
				if( m_View.Mail[i] == 0 ) {
					masterEvents[i].Mail = null;
				}
				else {
					masterEvents[i].Mail = emailsettings[m_View.Mail[i] - 1];
				}
			}


			// The values come from the five numeric controls one by one, not from the loop above.
			masterEvents[0].Value = m_View.NumericUpDown1Value;
			masterEvents[1].Value = m_View.NumericUpDown2Value;
			masterEvents[2].Value = m_View.NumericUpDown3Value;
			masterEvents[3].Value = m_View.NumericUpDown4Value;
			masterEvents[4].Value = m_View.NumericUpDown5Value;
			
			//Daten als gespeichert markieren.

			m_DCon.EmailDataSaved();

			return true;
		}

		/// <summary>
		/// textBoxNumber runs from 1 to 5, and any other number fails at the array index. The
		/// minimum is always 0 and the maximum follows the data type, so a Dimmer address gives
		/// 0..15. Address 0 is shown as empty text.
		/// </summary>
		public void SetTextBox( object addressAsObject, int textBoxNumber )
		{
			KnxAddressData addresse = (KnxAddressData)addressAsObject;
			string strMin = CreateAllowText( addresse.Dpt );
			int max = CalculateMax( addresse.Dpt );
			m_KnxAddresses[textBoxNumber - 1] = addresse;
			switch( textBoxNumber ) {
				case 1:
					m_View.Value1AllowedText = strMin;
					m_View.NumericUpDown1Min = 0;
					m_View.NumericUpDown1Max = max;
					m_View.NumericUpDown1Enabled = true;
					m_View.Address1 = addresse.Address == 0 ? string.Empty : AddressCalc.AddressAsString( (int)m_MainLogic.GrpAddrMode, addresse.Address );

					break;
				case 2:
					m_View.Value2AllowedText = strMin;
					m_View.NumericUpDown2Min = 0;
					m_View.NumericUpDown2Max = max;
					m_View.NumericUpDown2Enabled = true;
					m_View.Address2 = addresse.Address == 0 ? string.Empty : AddressCalc.AddressAsString( (int)m_MainLogic.GrpAddrMode, addresse.Address );

					break;
				case 3:
					m_View.Value3AllowedText = strMin;
					m_View.NumericUpDown3Min = 0;
					m_View.NumericUpDown3Max = max;
					m_View.NumericUpDown3Enabled = true;
					m_View.Address3 = addresse.Address == 0 ? string.Empty : AddressCalc.AddressAsString( (int)m_MainLogic.GrpAddrMode, addresse.Address );

					break;
				case 4:
					m_View.Value4AllowedText = strMin;
					m_View.NumericUpDown4Min = 0;
					m_View.NumericUpDown4Max = max;
					m_View.NumericUpDown4Enabled = true;
					m_View.Address4 = addresse.Address == 0 ? string.Empty : AddressCalc.AddressAsString( (int)m_MainLogic.GrpAddrMode, addresse.Address );

					break;
				case 5:
					m_View.Value5AllowedText = strMin;
					m_View.NumericUpDown5Min = 0;
					m_View.NumericUpDown5Max = max;
					m_View.NumericUpDown5Enabled = true;
					m_View.Address5 = addresse.Address == 0 ? string.Empty : AddressCalc.AddressAsString( (int)m_MainLogic.GrpAddrMode, addresse.Address );

					break;
			}
		}

		/// <summary>
		/// The slot gets a new empty KnxAddressData, not null. The range falls back to the Byte2
		/// limits of 0..255, and the address text and current value are left as they are.
		/// </summary>
		public void EraseGroupAddress( int textBoxNumber )
		{
			m_KnxAddresses[textBoxNumber - 1] = new KnxAddressData();
			string strMin = CreateAllowText( Dpt.Byte2 );
			switch( textBoxNumber ) {
				case 1:
					m_View.NumericUpDown1Max = CalculateMax( Dpt.Byte2 );
					m_View.Value1AllowedText = strMin;
					break;
				case 2:
					m_View.NumericUpDown2Max = CalculateMax( Dpt.Byte2 );
					m_View.Value2AllowedText = strMin;
					break;
				case 3:
					m_View.NumericUpDown3Max = CalculateMax( Dpt.Byte2 );
					m_View.Value3AllowedText = strMin;
					break;
				case 4:
					m_View.NumericUpDown4Max = CalculateMax( Dpt.Byte2 );
					m_View.Value4AllowedText = strMin;
					break;
				case 5:
					m_View.NumericUpDown5Max = CalculateMax( Dpt.Byte2 );
					m_View.Value5AllowedText = strMin;
					break;
			}
		}

		#endregion

		#region private Methods

		/// <summary>
		/// A value of 0 leaves the control untouched. A value above the type's maximum is clamped,
		/// so 300 on a Wert address shows 255.
		/// </summary>
		private void SetValue( int i, EMailMasterEvents[] events )
		{
			// An event whose address was deleted (null) has no type to clamp against.
			if( events[i].Value > 0 && events[i].Address != null ) {
				int value;
				if( events[i].Value > CalculateMax( events[i].Address.Dpt ) ) {
					value = CalculateMax( events[i].Address.Dpt );
				}
				else {
					value = events[i].Value;
				}
				switch( i ) {
					case 0:
						m_View.NumericUpDown1Value = value;
						break;
					case 1:
						m_View.NumericUpDown2Value = value;
						break;
					case 2:
						m_View.NumericUpDown3Value = value;
						break;
					case 3:
						m_View.NumericUpDown4Value = value;
						break;
					case 4:
						m_View.NumericUpDown5Value = value;
						break;
				}
			}
		}

		/// <summary>
		/// The mail index is found by comparing each event's Mail with the settings using ==. It is
		/// stored 1-based, and stays 0 when nothing matches; if several match, the last one wins.
		/// </summary>
		private void Init()
		{
			EMailData data = m_DCon.GetDataRoot().EMailDatas;
			EMailSettings[] emailsettings = data.EMailSettingArray;
			EMailMasterEvents[] masterEvents = data.EMailMasterEventsArray;
			int[] mail = new int[5];
			int[] operations = new int[5];

			for( int i = 0; i < masterEvents.Length; i++ ) {
				// Events without an address skip SetTextBox, so their slot in m_KnxAddresses stays
				// null.
				if( masterEvents[i].Address != null ) {
					SetTextBox( masterEvents[i].Address, i + 1 );
				}
				SetValue( i, masterEvents );
				operations[i] = (int)masterEvents[i].Operation;

				if( masterEvents[i].Mail != null ) {
					for( int j = 0; j < emailsettings.Length; j++ ) {
						if( masterEvents[i].Mail == emailsettings[j] ) {
							mail[i] = j + 1;
						}
					}
				}
			}
			m_View.Operations = operations;
			m_View.Mail = mail;
		}

		/// <summary>
		/// The largest value allowed for each data type. Time and any other type give 0.
		/// </summary>
		private int CalculateMax( Dpt dpt )
		{
			int masterEventMax = 0;
			switch( dpt ) {
				case Dpt.Dimmer:
					masterEventMax = 15;
					break;
				case Dpt.Schalter:
					masterEventMax = 1;
					break;
				case Dpt.Wert:
					masterEventMax = 255;
					break;
				case Dpt.Byte2:
					masterEventMax = 255;
					break;
				case Dpt.Byte3:
					break;
			}
			return masterEventMax;
		}

		/// <summary>
		/// Gives the same range as CalculateMax as display text; Byte3 and any other type give
		/// string.Empty.
		/// </summary>
		private string CreateAllowText( Dpt dpt )
		{
			string strAllowedText = string.Empty;
			switch( dpt ) {
				case Dpt.Dimmer:
					strAllowedText = "0..15";
					break;
				case Dpt.Schalter:
					strAllowedText = "0..1";
					break;
				case Dpt.Wert:
					strAllowedText = "0..255";
					break;
				case Dpt.Byte2:
					strAllowedText = "0..255";
					break;
				default:
					break;
			}
			return strAllowedText;
		}

		#endregion
	}
}
