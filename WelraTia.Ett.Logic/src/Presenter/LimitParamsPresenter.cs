/*
 * Presenter for limit parameters. InitData takes the LimitsData from the context menu node and
 * fills the view with its values and with translated lists for the external guideline and limit
 * function enums. Confirm copies the view back and rebuilds the limit input KNX object when the
 * guideline choice has changed. It then marks the project dirty and refreshes the DMX tree.
 */
using System;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.XPort;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;


namespace WelraTia.Ett.Logic.Presenter
{
  public class LimitParamsPresenter
  {
    private ILimitParams m_View;
    private DataConnector m_DCon;
    private DataConnectorDmx m_DConDmx;
    private MainLogic m_MainLogic;
    private ContextMenuItem m_ContextMenu;
    private LimitsData m_Limits;
    public LimitParamsPresenter(ILimitParams view)
    {
      m_View = view;
      m_MainLogic = MainLogic.GetInstance as MainLogic;
      m_MainLogic.RegisterObject(this);

      m_DCon = DataConnector.GetInstance();
      m_DConDmx = DataConnectorDmx.GetInstance();
    }

    public void InitData(ContextMenuItem contextMenu)
    {
      m_ContextMenu = contextMenu;

      m_Limits = (LimitsData)m_ContextMenu.NodePropertyDmx.DataObject;

      // Each enum name is translated through the notification texts, and list position i holds the
      // i-th member in value order.
      string[] arrayExtLimig = System.Enum.GetNames(typeof(WelraTia.Ett.Data.General.ExternalLimitGuidline));
      int i = 0;
      foreach (string element in System.Enum.GetNames(typeof(WelraTia.Ett.Data.General.ExternalLimitGuidline)))
      {
        arrayExtLimig[i] = NotifyHelper.Translate(element);
        i++;
      }

      string[] arrayLimitFunctions = System.Enum.GetNames(typeof(WelraTia.Ett.Data.General.LimitFunction));
      i = 0;
      foreach (string element in System.Enum.GetNames(typeof(WelraTia.Ett.Data.General.LimitFunction)))
      {
        arrayLimitFunctions[i] = NotifyHelper.Translate(element);
        i++;
      }

      m_View.DmxChannel = m_Limits.DmxChannel;
      m_View.LimitValue = m_Limits.LimitValue;
      m_View.Hysteresis = m_Limits.Hysteresis;
      m_View.CyclicSending = m_Limits.CyclicSending;
      m_View.SendOnChange = m_Limits.SendOnChange;
      m_View.PowerUpDelay = m_Limits.PowerUpDelay;
      m_View.PowerDownDelay = m_Limits.PowerDownDelay;

      m_View.ExtLimitsArray = arrayExtLimig;
      m_View.LimitFunctions = arrayLimitFunctions;

      // Selected indices are the enums' integer values, so list positions and values must match,
      // running 0, 1, 2 and so on.
      m_View.ExtLimitsSelected = (int)(m_Limits.ExtLimigGuideline);

      m_View.LimitFunctionsSelected = (int)(m_Limits.LimitFunctions);
    }
    public void Confirm()
    {

      m_Limits.DmxChannel = m_View.DmxChannel;
      m_Limits.LimitValue = m_View.LimitValue;
      m_Limits.Hysteresis = m_View.Hysteresis;
      m_Limits.CyclicSending = m_View.CyclicSending;
      m_Limits.SendOnChange = m_View.SendOnChange;
      m_Limits.PowerUpDelay = m_View.PowerUpDelay;
      m_Limits.PowerDownDelay = m_View.PowerDownDelay;

      // The input object is rebuilt only when the guideline choice has changed; otherwise it keeps
      // its group address associations.
      if ((int)(m_Limits.ExtLimigGuideline) != m_View.ExtLimitsSelected)
      {
        // The old object's group address associations are cleared before it is replaced or
        // dropped.
        if (m_Limits.LimitInputObj != null)
        {
          m_Limits.LimitInputObj.AssociatedKnxAdressList.Clear();
        }
        KnxObjectData kod;
        // Index 1 builds a Value object with Dpt.Wert and 8, and index 2 builds a Switch object
        // with Dpt.Schalter and 1. Both accept writes and do not transmit, and any other index
        // leaves no input object.
        if (m_View.ExtLimitsSelected == 1)
        {
          kod = m_DConDmx.BuildObjectData(Dpt.Wert, 8, KnxObjectType.Value);
          kod.FlagWrite = true;
          kod.FlagTransmit = false;
          m_Limits.LimitInputObj = kod;
        }
        else if (m_View.ExtLimitsSelected == 2)
        {
          kod = m_DConDmx.BuildObjectData(Dpt.Schalter, 1, KnxObjectType.Switch);
          kod.FlagWrite = true;
          kod.FlagTransmit = false;
          m_Limits.LimitInputObj = kod;
        }
        else
        {
          m_Limits.LimitInputObj = null;
        }
      }


      // The enums are stored only after the comparison above, which needs the old guideline value.
      m_Limits.ExtLimigGuideline = (WelraTia.Ett.Data.General.ExternalLimitGuidline)(m_View.ExtLimitsSelected);
      m_Limits.LimitFunctions = (WelraTia.Ett.Data.General.LimitFunction)(m_View.LimitFunctionsSelected);

      // Marks the project dirty and refreshes the DMX tree; the view is not closed here.
      DataConnector.GetInstance().IsDirty = true;
      m_MainLogic.RefreshDmxTree();
    }
  }
}
