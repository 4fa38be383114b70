/*
 * Backs the dialog that edits one DMX channel: it fills the view from a channel's data and writes
 * the edited values back. The constructor must run first, because it builds the translated text
 * table that InitialData uses to label the enum lists. InitialData must run before Save, because
 * it stores the channel that Save writes to. Save writes through DataConnectorDmx, then adds or
 * removes a KNX object for each of the four checkbox types. RefreshTree then either closes the
 * window or shows a notice. CalculateRamp converts the view's current ramp steps into time text
 * using the project-wide time base.
 */
using System;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
	public class EditDmxChannelPresenter
	{
		#region Fields

		private IEditDmxChannel m_View;
		private MainLogic m_MainLogic;
		private ContextMenuItem m_ContextMenuT;
		/// <summary>
		/// Set by InitialData from the context menu node; Save changes this same object in place.
		/// </summary>
		private DmxChannelData m_ChannelData;
		/// <summary>
		/// Maps enum member names to display text; InitialData looks up each enum member here by
		/// its ToString name.
		/// </summary>
		private ETTTranslatedTextCollection m_Texte;
		private readonly DataConnector m_DCon;

		#endregion

		#region Constructors

		/// <summary>
		/// The view is assigned before anything else because the IsMaster push and
		/// TranslateCollection both call into it.
		/// </summary>
		public EditDmxChannelPresenter( IEditDmxChannel view )
		{
			m_View = view;
			m_MainLogic = (MainLogic)MainLogic.GetInstance;
			m_View.IsMaster = m_MainLogic.IsMaster;
			m_MainLogic.RegisterObject( this );
			m_DCon = DataConnector.GetInstance();
			TranslateCollection();
		}

		#endregion

		#region public Methods

		/// <summary>
		/// Uses the DimUp and DimDown values now in the view, not the stored channel values, so the
		/// times reflect unsaved edits; both directions share one time base taken from the project
		/// data.
		/// </summary>
		public void CalculateRamp()
		{
			var baseTyp = m_DCon.GetDataRoot().ProjData.RmpTBase;

			m_View.DimmingTimeUp( CalculateRampBase( m_View.DimUp, baseTyp ) );
			m_View.DimmingTimeDown( CalculateRampBase( m_View.DimDown, baseTyp ) );


			return;
		}

		#endregion

		#region public Static Methods

		/// <summary>
		/// Converts a ramp step into total ramp time, counted over 255 steps. Example: step 2 with
		/// x1s gives 2*1000*255 = 510000 ms, shown as "0:0:8:30:0". Any time base other than
		/// the three checked uses a factor of 1.
		/// </summary>
		public static string CalculateRampBase( ushort step, RampTimeBase rtb )
		{
			long millisec = 0;
			int multi = 1;
			if( rtb == RampTimeBase.x100ms ) {
				multi = 100;
			}
			else if( rtb == RampTimeBase.x1s ) {
				multi = 1000;
			}
			else if( rtb == RampTimeBase.x1min ) {
				multi = 60000;
			}
			// The cast to long comes before the multiply so a large step with x1min cannot
			// overflow int: 65535*60000*255 is about 1.0e12.
			millisec = (long)step * multi * 255; //255 Schritte

			TimeSpan t = TimeSpan.FromMilliseconds( millisec );
			string answer = string.Format( "{0}:{1}:{2}:{3}:{4}", t.Days, t.Hours, t.Minutes, t.Seconds, t.Milliseconds );

			return answer;
		}

		#endregion

		#region private Methods

		/// <summary>
		/// Each TranslateEnum call returns the collection that replaces m_Texte, and the view gets
		/// the last pass, so the table it returns is the one used.
		/// </summary>
		private void TranslateCollection()
		{
			m_Texte = new ETTTranslatedTextCollection();
			m_Texte = TranslationHelper.TranslateEnum( m_Texte, DmxChannelType.Red );
			m_Texte = TranslationHelper.TranslateEnum( m_Texte, DmxChDimBehavior.jump );
			m_Texte = TranslationHelper.TranslateEnum( m_Texte, RampTimeBase.x1ms );
			m_Texte = m_View.TranslateCollection( m_Texte );
		}

		#endregion

		#region internal Methods

		internal void InitialData( ContextMenuItem contextMenuT )
		{
			m_ContextMenuT = contextMenuT;
			m_ChannelData = (DmxChannelData)m_ContextMenuT.NodePropertyDmx.DataObject;

            // GetNames and GetValues both list members in ascending value order, so index i refers
            // to the same member in both; each name slot is then overwritten with its translated
            // text.
            var types = System.Enum.GetNames(typeof(DmxChannelType));
			int i = 0;
			foreach( var enumVal in System.Enum.GetValues( typeof( DmxChannelType ) ) ) {
				var value = enumVal;
				types[i] = m_Texte.Value( value.ToString() );
				i++;
			}

			var timeBase = System.Enum.GetNames( typeof( DmxChDimBehavior ) );
			i = 0;
			foreach( var enumVal in System.Enum.GetValues( typeof( DmxChDimBehavior ) ) ) {
				var value = enumVal;
				timeBase[i] = m_Texte.Value( value.ToString() );
				i++;
			}

			var rampTimeBases = System.Enum.GetNames( typeof( RampTimeBase ) );
			i = 0;
			foreach( var enumVal in System.Enum.GetValues( typeof( RampTimeBase ) ) ) {
				var value = enumVal;
				rampTimeBases[i] = m_Texte.Value( value.ToString() );
				i++;
			}

			// The last member by value order is left out, so the channel-type combo offers
			// types.Length - 1 entries.
			string[] combotypes = new string[types.Length - 1];
			System.Array.Copy( types, combotypes, types.Length - 1 );

			m_View.SetDmxChannelType( combotypes );
			m_View.SetDimBehave1Bit( timeBase );
			m_View.SetDimBehave1Byte( timeBase );
			m_View.SetDmxChannel( m_ChannelData.ChannelNumber );
			m_View.SetName( m_ChannelData.Description );
			// The selected index is the enum's integer value, so this relies on member values
			// counting up from 0 in the same order as the combo entries.
			m_View.SetDmxSelectedChannelType( (int)m_ChannelData.ChannelType );
			m_View.SetDmxSelectedDimBehave1Bit( (int)m_ChannelData.DimBehavior1Bit );
			m_View.SetDmxSelectedDimBehave1Byte( (int)m_ChannelData.DimBehavior1Byte );
			m_View.SetSwitchVal0( m_ChannelData.TransValue0 );
			m_View.SetSwitchVal1( m_ChannelData.TransValue1 );
			m_View.SetMinValue( m_ChannelData.MinLimit );
			m_View.SetMaxValue( m_ChannelData.MaxLimit );
			m_View.DimUp = m_ChannelData.DimUp;
			m_View.DimDown = m_ChannelData.DimDown;
			m_View.InitValue = m_ChannelData.InitValue;
			// The project time base's integer value is used directly as an index into the
			// translated names, which holds only while the values run 0, 1, 2 and so on.
			m_View.RampTimeBase = rampTimeBases[(int)m_DCon.GetDataRoot().ProjData.RmpTBase];

			// In slave gateway mode, the view disables the controls for slave objects.
			if( m_MainLogic.DmxGwMode == DmxGatewayMode.Slave ) {
				m_View.EnableSlaveObj( false );
			}

			// Ticks a checkbox for each KNX object type found on the channel; this loop never
			// clears a box.
			foreach( KnxObjectData obj in m_ChannelData.KnxObjectDataList ) {
				if( obj.ObjectType == KnxObjectType.Dimmer ) {
					m_View.SetDimmerBool( true );
				}
				else if( obj.ObjectType == KnxObjectType.Switch ) {
					m_View.SetSwitchBool( true );
				}
				else if( obj.ObjectType == KnxObjectType.Status ) {
					m_View.SetStatusBool( true );
				}
				else if( obj.ObjectType == KnxObjectType.Value ) {
					m_View.SetValueBool( true );
				}
			}
		}

		/// <summary>
		/// The plain fields are written first and are kept even if the KNX object step below fails.
		/// Whatever the outcome, the tree refresh and the re-enabling of the main controls always
		/// run.
		/// </summary>
		public void Save()
		{
			bool executed = true;
			DataConnectorDmx dataConnector = DataConnectorDmx.GetInstance();

			dataConnector.SetChannelDataChannel( m_ChannelData, m_View.GetDmxChannel() );
			dataConnector.SetChannelDataDescription( m_ChannelData, m_View.GetName() );

			// If both switch values are equal, neither is written and the stored pair stays as it
			// was.
			if( m_View.GetSwitchVal0() != m_View.GetSwitchVal1() ) { //Nur wenn beide Werte verschieden sind setzen
				dataConnector.SetChannelDataTransValue0( m_ChannelData, m_View.GetSwitchVal0() );
				dataConnector.SetChannelDataTransValue1( m_ChannelData, m_View.GetSwitchVal1() );
			}

			// If min equals max or is above it, both limits keep their stored values.
			if( m_View.GetMinValue() < m_View.GetMaxValue() ) { //Nur wenn Min kleiner als Max
				dataConnector.SetChannelDataMinLimit( m_ChannelData, m_View.GetMinValue() );
				dataConnector.SetChannelDataMaxLimit( m_ChannelData, m_View.GetMaxValue() );
			}

			dataConnector.SetChannelDataDimUp( m_ChannelData, m_View.DimUp );
			dataConnector.SetChannelDataDimDown( m_ChannelData, m_View.DimDown );
			dataConnector.SetChannelDataInitValue( m_ChannelData, m_View.InitValue );

			DmxChannelType tmpChType = ChannelTypeAsEnum( m_View.GetDmxChannelIndex() );
			dataConnector.SetChannelDataColour( m_ChannelData, tmpChType );
			dataConnector.SetChDimBehave1Bit( m_ChannelData, ChDimBehaveAsEnum( m_View.GetDimBehave1Bit() ) );
			dataConnector.SetChDimBehave1Byte( m_ChannelData, ChDimBehaveAsEnum( m_View.GetDimBehave1Byte() ) );

			// Finds the existing object for each type; if a type occurs more than once, the last
			// one in the list is used.
			KnxObjectData dimObj = null;
			KnxObjectData switchObj = null;
			KnxObjectData valueObj = null;
			KnxObjectData statusObj = null;
			foreach( KnxObjectData obj in m_ChannelData.KnxObjectDataList ) {
				if( obj.ObjectType == KnxObjectType.Switch ) {
					switchObj = obj;
				}
				else if( obj.ObjectType == KnxObjectType.Dimmer ) {
					dimObj = obj;
				}
				else if( obj.ObjectType == KnxObjectType.Value ) {
					valueObj = obj;
				}
				else if( obj.ObjectType == KnxObjectType.Status ) {
					statusObj = obj;
				}
			}
			var knxObjCount = 0;

			// The total is the count returned for this channel plus one for each ticked box. For
			// example, 1020 + 4 ticked = 1024 passes, while 1021 + 4 = 1025 fails.
			knxObjCount = m_DCon.CountKNXObjects( m_ChannelData );
			if( m_View.GetSwitchBool() ) {
				knxObjCount++;
			}
			if( m_View.GetDimmerBool() ) {
				knxObjCount++;
			}

			if( m_View.GetValueBool() ) {
				knxObjCount++;
			}

			if( m_View.GetStatusBool() ) {
				knxObjCount++;
			}

			// Over the limit, no object is added or removed, and executed is set to false so the
			// window stays open with a notice.
			if( knxObjCount <= 1024 ) {
				if( switchObj == null && m_View.GetSwitchBool() ) {                        //neu hinzufügen
					// executed holds the result of the last add that ran, where a null result
					// counts as failure; removals never change it.
					executed = dataConnector.AddObjectDataToChannel( Dpt.Schalter, 1, KnxObjectType.Switch, m_ChannelData ) != null;
				}
				else if( switchObj != null && !m_View.GetSwitchBool() ) { // remove
					dataConnector.RemoveKnxObjectFromChannel( m_ChannelData, switchObj );
				}

				if( dimObj == null && m_View.GetDimmerBool() ) {            //neu hinzufügen
					executed = dataConnector.AddObjectDataToChannel( Dpt.Dimmer, 4, KnxObjectType.Dimmer, m_ChannelData ) != null;
				}
				else if( dimObj != null && !m_View.GetDimmerBool() ) { // remove
					dataConnector.RemoveKnxObjectFromChannel( m_ChannelData, dimObj );
				}

				if( valueObj == null && m_View.GetValueBool() ) {            //neu hinzufügen
					executed = dataConnector.AddObjectDataToChannel( Dpt.Wert, 8, KnxObjectType.Value, m_ChannelData ) != null;
				}
				else if( valueObj != null && !m_View.GetValueBool() ) { // remove
					dataConnector.RemoveKnxObjectFromChannel( m_ChannelData, valueObj );
				}

				if( statusObj == null && m_View.GetStatusBool() ) {            //neu hinzufügen
					executed = dataConnector.AddObjectDataToChannel( Dpt.Wert, 8, KnxObjectType.Status, m_ChannelData ) != null;
				}
				else if( statusObj != null && !m_View.GetStatusBool() ) { // remove
					dataConnector.RemoveKnxObjectFromChannel( m_ChannelData, statusObj );
				}
			}
			else {
				executed = false;
			}

			RefreshTree( executed );
			MainLogic.GetInstance.EnableControls();
		}


		/// <summary>
		/// Any index other than 0 or 1 falls back to jump.
		/// </summary>
		public static DmxChDimBehavior ChDimBehaveAsEnum( int index )
		{
			DmxChDimBehavior answer = DmxChDimBehavior.jump;
			switch( index ) {
				case 0:
					answer = DmxChDimBehavior.jump;
					break;
				case 1:
					answer = DmxChDimBehavior.UseStoredValue;
					break;
			}
			return answer;
		}


		/// <summary>
		/// Unknown indexes fall back to Red.
		/// </summary>
		private DmxChannelType ChannelTypeAsEnum( int index )
		{
			DmxChannelType answer = DmxChannelType.Red;
			switch( index ) {
				case 0:
					answer = DmxChannelType.Red;
					break;
				case 1:
					answer = DmxChannelType.Green;
					break;
				case 2:
					answer = DmxChannelType.Blue;
					break;
				case 3:
					answer = DmxChannelType.White;
					break;
				case 4:
					answer = DmxChannelType.Direct;
					break;
				case 5:
					answer = DmxChannelType.Master;
					break;
			}
			return answer;
		}

		/// <summary>
		/// Index 0 gives x1ms, 1 gives x1s, 2 gives x1min, and any other index falls back to x1ms.
		/// </summary>
		private RampTimeBase TimeBaseAsEnum( int index )
		{
			RampTimeBase answer = RampTimeBase.x1ms;
			switch( index ) {
				case 0:
					answer = RampTimeBase.x1ms;
					break;
				case 1:
					answer = RampTimeBase.x1s;
					break;
				case 2:
					answer = RampTimeBase.x1min;
					break;
			}
			return answer;
		}

		/// <summary>
		/// On success the dialog closes and the DMX tree is rebuilt; on failure the dialog stays
		/// open and the translated NOT_SAVED_NOTIFICATION text is shown.
		/// </summary>
		protected internal void RefreshTree( bool executed )
		{
			if( executed ) {
				m_View.CloseWindow();
				m_MainLogic.RefreshDmxTree();
			}
			else {
				m_View.ShowNotification( NotifyHelper.Translate( "NOT_SAVED_NOTIFICATION" ) );
			}
		}

		#endregion
	}
}
