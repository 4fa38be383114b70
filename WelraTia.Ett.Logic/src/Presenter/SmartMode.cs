/*
 * Fills the smart-mode view's combo boxes and text boxes with their starting entries. The
 * constructor takes the MainLogic and DataConnector singletons and reads the data root. It then
 * calls Translate for the displayed keys and runs Init, which sets up the four range combos and
 * the channel kind and type combos. Registration with MainLogic happens only when Start is called,
 * not at construction.
 */
using System.Collections.Generic;

using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Logic.Presenter
{
  public partial class SmartMode
  {
    private ISmartMode m_SmartMode;
    private DataConnector m_DataCon;
    /// <summary>
    /// Data root read once in the constructor and kept for the lifetime of the presenter.
    /// </summary>
    private DataRoot m_RootData;
    private MainLogic m_MainLogic;

    private List<DmxChannelData> m_DmxChannel;

    public SmartMode(ISmartMode isMode)
    {
      m_MainLogic = (MainLogic)MainLogic.GetInstance;
      m_SmartMode = isMode;

      m_DataCon = DataConnector.GetInstance();
      m_RootData = m_DataCon.GetDataRoot();

      TranslateAll();

      Init();
    }

    /// <summary>
    /// Registers this presenter with MainLogic; because this is kept out of the constructor,
    /// nothing is registered until Start runs.
    /// </summary>
    public void Start()
    {
      m_MainLogic.RegisterObject(this);
    }

    private void Init()
    {
      InitRange(Resources.Constants.MAIN_RANGE);
      InitRange(Resources.Constants.MIDDLE_RANGE);
      InitRange(Resources.Constants.SUB_RANGE);
      InitRange(Resources.Constants.FREE_RANGE);

      InitChannelKind();
      InitChannelType();
    }

    /// <summary>
    /// Each case adds its constant as an entry, selects index 0, clears the matching text box and
    /// fills the matching number combo; a string that matches no case does nothing. Using these
    /// values as case labels requires the Resources.Constants values to be compile-time constants.
    /// </summary>
    private void InitRange(string sMode)
    {
      switch (sMode)
      {
        case Resources.Constants.MAIN_RANGE:
          m_SmartMode.AddComboBoxRangeMain(Resources.Constants.MAIN_RANGE);
          m_SmartMode.SetComboBoxRangeMain(0);
          m_SmartMode.TextBoxRangeMain = string.Empty;
          InitComboNumberRangeMain();
          break;
        case Resources.Constants.MIDDLE_RANGE:
          m_SmartMode.AddComboBoxRangeMid(Resources.Constants.MIDDLE_RANGE);
          m_SmartMode.SetComboBoxRangeMid(0);
          m_SmartMode.TextBoxRangeMid = string.Empty;
          InitComboNumberRangeMid();

          break;
        case Resources.Constants.SUB_RANGE:
          m_SmartMode.AddComboBoxRangeSub(Resources.Constants.SUB_RANGE);
          m_SmartMode.SetComboBoxRangeSub(0);
          m_SmartMode.TextBoxRangeSub = string.Empty;
          InitComboNumberRangeSub();

          break;
        case Resources.Constants.FREE_RANGE:
          m_SmartMode.AddComboBoxRangeFree(Resources.Constants.FREE_RANGE);
          m_SmartMode.SetComboBoxRangeFree(0);
          m_SmartMode.TextBoxRangeFree = string.Empty;
          InitComboNumberRangeFree();
          break;
      }
    }

    /// <summary>
    /// Adds six channel kinds in a fixed order, so index 0, selected below, is Red when the combo
    /// starts empty.
    /// </summary>
    private void InitChannelKind()
    {

      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.Red);
      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.Green);
      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.Blue);
      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.White);
      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.DirectChannel);
      m_SmartMode.AddComboBoxChannelKindAt(Resources.Constants.Master);

      m_SmartMode.SetComboBoxChannelKind(0);
      m_SmartMode.TextBoxChannelKindAt = string.Empty;
    }

    /// <summary>
    /// Offers Schalter then Dimmer, so index 0 selects Schalter when the combo starts empty.
    /// </summary>
    private void InitChannelType()
    {
      m_SmartMode.AddComboBoxChannelTypeAt(Resources.Constants.Schalter);
      m_SmartMode.AddComboBoxChannelTypeAt(Resources.Constants.Dimmer);

      m_SmartMode.SetComboBoxChannelType(0);
      m_SmartMode.TextBoxChannelTypeAt = string.Empty;
    }

    /// <summary>
    /// Calls Translate for each key and discards every result.
    /// </summary>
    private void TranslateAll()
    {
      NotifyHelper.Translate(Resources.Constants.Simple);
      NotifyHelper.Translate(Resources.Constants.Differenced);
      NotifyHelper.Translate(Resources.Constants.COMMUNICATIONSTARTADRESS);
      NotifyHelper.Translate(Resources.Constants.MAIN_RANGE);
      NotifyHelper.Translate(Resources.Constants.MIDDLE_RANGE);
      NotifyHelper.Translate(Resources.Constants.SUB_RANGE);
      NotifyHelper.Translate(Resources.Constants.FREE_RANGE);
      NotifyHelper.Translate(Resources.Constants.Red);
      NotifyHelper.Translate(Resources.Constants.Green);
      NotifyHelper.Translate(Resources.Constants.Blue);
      NotifyHelper.Translate(Resources.Constants.White);
      NotifyHelper.Translate(Resources.Constants.DirectChannel);
      NotifyHelper.Translate(Resources.Constants.Master);
      NotifyHelper.Translate(Resources.Constants.Schalter);
      NotifyHelper.Translate(Resources.Constants.Dimmer);
      NotifyHelper.Translate(Resources.Constants.Wert);
    }
  }
}
