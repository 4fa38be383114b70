/*
 * Presenter for editing a master DMX channel. The constructor registers with MainLogic and
 * translates enum names into Texte. InitialData then takes the DmxChannelData from the context
 * menu node and fills the view: dim behaviour lists, limits, switch values, ramp fields and the
 * KNX object checkboxes. CalculateRamp shows the resulting dimming times. Save writes every field
 * back through DataConnectorDmx and adds or removes KNX objects to match the checkboxes when the
 * object count stays within 1024. RefreshTree then closes the view or shows a not-saved notice.
 */
using System;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Profile;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.XPort;

namespace WelraTia.Ett.Logic.Presenter
{
  public class EditDmxMasterChPresenter
  {
    private IEditDmxMasterChannel ChannelView;
    private ContextMenuItem m_ContextMenuT;
    private MainLogic m_MainLogic;
    private DmxChannelData ChannelData;
    /// <summary>
    /// Translated display strings keyed by enum member name, filled once in the constructor and
    /// read by InitialData.
    /// </summary>
    private ETTTranslatedTextCollection Texte;
    private DataConnector m_DCon;

    public EditDmxMasterChPresenter(IEditDmxMasterChannel view)
    {
      ChannelView = view;
      m_MainLogic = MainLogic.GetInstance as MainLogic;
      m_MainLogic.RegisterObject(this);
      m_DCon = DataConnector.GetInstance();

      // Must run before InitialData, which looks up every list entry in Texte.
      TranslateCollection();
    }
    /// <summary>
    /// Both times use the project-wide ramp time base rather than a per-channel one, converted
    /// through EditDmxChannelPresenter.CalculateRampBase.
    /// </summary>
    public void CalculateRamp()
    {
      RampTimeBase n = m_DCon.GetDataRoot().ProjData.RmpTBase;
      ChannelView.DimmingTimeUp(EditDmxChannelPresenter.CalculateRampBase(ChannelView.DimUp, n));
      ChannelView.DimmingTimeDown(EditDmxChannelPresenter.CalculateRampBase(ChannelView.DimDown, n));
    }

    private void TranslateCollection()
    {
      Texte = new ETTTranslatedTextCollection();
      // default(...) only carries the enum type. Each call returns the collection, which is
      // reassigned, and the result of the view's TranslateCollection finally becomes Texte.
      Texte = TranslationHelper.TranslateEnum(Texte, default(DmxChannelType));
      Texte = TranslationHelper.TranslateEnum(Texte, default(DmxChDimBehavior));
      Texte = TranslationHelper.TranslateEnum(Texte, default(RampTimeBase));
      Texte = ChannelView.TranslateCollection(Texte);
    }

    internal void InitialData(ContextMenuItem contextMenuT)
    {
      m_ContextMenuT = contextMenuT;
      ChannelData = (DmxChannelData)m_ContextMenuT.NodePropertyDmx.DataObject;

      // GetNames only sizes the array. GetValues walks the same members in the same value order,
      // so array[i] becomes the translated text of the i-th value.
      string[] array = System.Enum.GetNames(typeof(WelraTia.Ett.Data.General.RampTimeBase));
      int i = 0;
      foreach (Object element in System.Enum.GetValues(typeof(WelraTia.Ett.Data.General.RampTimeBase)))
      {
        array[i] = Texte.Value(element.ToString());
        i++;
      }

      // One translated list serves both the 1-bit and the 1-byte dim behaviour selectors.
      string[] str1 = System.Enum.GetNames(typeof(WelraTia.Ett.Data.Dmx.DmxChDimBehavior));
      i = 0;
      foreach (Object element in System.Enum.GetValues(typeof(WelraTia.Ett.Data.Dmx.DmxChDimBehavior)))
      {
        str1[i] = Texte.Value(element.ToString());
        i++;
      }
      ChannelView.SetDimBehave1Bit(str1);
      ChannelView.SetDimBehave1Byte(str1);

      // The selection index is the enum's integer value, which matches the list position only
      // while the members run 0, 1, 2 and so on.
      ChannelView.SetDmxSelectedDimBehave1Bit((int)ChannelData.DimBehavior1Bit);
      ChannelView.SetDmxSelectedDimBehave1Byte((int)ChannelData.DimBehavior1Byte);

      m_ContextMenuT = contextMenuT;
      ChannelData = (DmxChannelData)m_ContextMenuT.NodePropertyDmx.DataObject;
      ChannelView.SetName(ChannelData.Description);
      ChannelView.SetSwitchVal0(ChannelData.TransValue0);
      ChannelView.SetSwitchVal1(ChannelData.TransValue1);
      ChannelView.SetMinValue(ChannelData.MinLimit);
      ChannelView.SetMaxValue(ChannelData.MaxLimit);
      ChannelView.DimUp = (ChannelData.DimUp);
      ChannelView.DimDown = ChannelData.DimDown;
      ChannelView.InitValue = ChannelData.InitValue;


      // The ramp time base is shown as text only; Save does not write it back.
      ChannelView.RampTimeBase = array[(int)m_DCon.GetDataRoot().ProjData.RmpTBase];

      CalculateRamp();

      // In Slave gateway mode, the view's slave object control is switched off.
      if (m_MainLogic.DmxGwMode == DmxGatewayMode.Slave)
        ChannelView.EnableSlaveObj(false);

      // Each existing object type ticks its checkbox. Nothing here clears a box, so absent types
      // keep the view's initial state.
      foreach (KnxObjectData obj in ChannelData.KnxObjectDataList)
      {
        if (obj.ObjectType == KnxObjectType.Dimmer)
        {
          ChannelView.SetDimmerBool(true);
        }
        else if (obj.ObjectType == KnxObjectType.Switch)
        {
          ChannelView.SetSwitchBool(true);
        }
        else if (obj.ObjectType == KnxObjectType.Status)
        {
          ChannelView.SetStatusBool(true);
        }
        else if (obj.ObjectType == KnxObjectType.Value)
        {
          ChannelView.SetValueBool(true);
        }
      }
    }

    public void Save()
    {
      bool executed = false;
      executed = true;
      DataConnectorDmx con = DataConnectorDmx.GetInstance();
      // Fields are written through DataConnectorDmx setters rather than set directly on
      // ChannelData.
      con.SetChannelDataDescription(ChannelData, ChannelView.GetName());
      con.SetChannelDataTransValue0(ChannelData, ChannelView.GetSwitchVal0());
      con.SetChannelDataTransValue1(ChannelData, ChannelView.GetSwitchVal1());
      con.SetChannelDataMinLimit(ChannelData, ChannelView.GetMinValue());
      con.SetChannelDataMaxLimit(ChannelData, ChannelView.GetMaxValue());
      con.SetChannelDataDimUp(ChannelData, ChannelView.DimUp);
      con.SetChannelDataInitValue(ChannelData, ChannelView.InitValue);
      con.SetChannelDataDimDown(ChannelData, ChannelView.DimDown);
      con.SetChDimBehave1Bit(ChannelData, EditDmxChannelPresenter.ChDimBehaveAsEnum(ChannelView.GetDimBehave1Bit()));
      con.SetChDimBehave1Byte(ChannelData, EditDmxChannelPresenter.ChDimBehaveAsEnum(ChannelView.GetDimBehave1Byte()));

      // Finds the current object of each type; if a type occurs twice, the last one found is the
      // one that may be removed below.
      KnxObjectData switchDataObj = null;
      KnxObjectData dimmerDataObj = null;
      KnxObjectData valueDataObj = null;
      KnxObjectData statusDataObj = null;
      foreach (KnxObjectData data in ChannelData.KnxObjectDataList)
      {
        if (data.ObjectType == KnxObjectType.Switch)
        {
          switchDataObj = data;
        }
        else if (data.ObjectType == KnxObjectType.Dimmer)
        {
          dimmerDataObj = data;
        }
        else if (data.ObjectType == KnxObjectType.Value)
        {
          valueDataObj = data;
        }
        else if (data.ObjectType == KnxObjectType.Status)
        {
          statusDataObj = data;
        }
      }

      // tmpCount starts from CountKNXObjects for this channel and adds one per ticked box, whether
      // or not that object already exists.
      int tmpCount = 0;
      tmpCount = m_DCon.CountKNXObjects(ChannelData);

      if (ChannelView.GetSwitchBool())
      {
        tmpCount++;
      }
      if (ChannelView.GetDimmerBool())
      {
        tmpCount++;
      }
      if (ChannelView.GetValueBool())
      {
        tmpCount++;
      }
      if (ChannelView.GetStatusBool())
      {
        tmpCount++;
      }
      // Example: a count of 1021 with three boxes ticked gives 1024 and proceeds. A fourth ticked
      // box gives 1025, so no object is added or removed.
      if (tmpCount <= 1024)
      {
        // For each type: ticked and absent creates the object, unticked and present removes it,
        // and otherwise it is left as is.
        if (switchDataObj == null && ChannelView.GetSwitchBool()) //Objekt anlegen
        {
          con.AddObjectDataToChannel(Dpt.Schalter, 1, KnxObjectType.Switch, ChannelData);
        }
        else if (switchDataObj != null && !ChannelView.GetSwitchBool()) //Objekt entfernen
        {
          con.RemoveKnxObjectFromChannel(ChannelData, switchDataObj);
        }
        if (dimmerDataObj == null && ChannelView.GetDimmerBool()) //Objekt anlegen
        {
          con.AddObjectDataToChannel(Dpt.Dimmer, 4, KnxObjectType.Dimmer, ChannelData);
        }
        else if (dimmerDataObj != null && !ChannelView.GetDimmerBool()) //Objekt entfernen
        {
          con.RemoveKnxObjectFromChannel(ChannelData, dimmerDataObj);
        }
        if (valueDataObj == null && ChannelView.GetValueBool()) //Objekt anlegen
        {
          con.AddObjectDataToChannel(Dpt.Wert, 8, KnxObjectType.Value, ChannelData);
        }
        else if (valueDataObj != null && !ChannelView.GetValueBool()) //Objekt entfernen
        {
          con.RemoveKnxObjectFromChannel(ChannelData, valueDataObj);
        }
        if (statusDataObj == null && ChannelView.GetStatusBool()) //Objekt anlegen
        {
          // Status is built with the same Dpt.Wert and 8 as Value; only the KnxObjectType tells
          // the two apart.
          con.AddObjectDataToChannel(Dpt.Wert, 8, KnxObjectType.Status, ChannelData);
        }
        else if (statusDataObj != null && !ChannelView.GetStatusBool()) //Objekt entfernen
        {
          con.RemoveKnxObjectFromChannel(ChannelData, statusDataObj);
        }
      }
      else
      {
        // The field values written above stay applied. Only the object changes are skipped, and
        // the window stays open with a notification.
        executed = false;
      }
      RefreshTree(executed);
    }

    /// <summary>
    /// On success, only the DMX tree is refreshed.
    /// </summary>
    protected internal void RefreshTree(bool executed)
    {
      if (executed)
      {
        ChannelView.CloseWindow();
        m_MainLogic.RefreshDmxTree();
      }
      else
      {
        ChannelView.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
      }
    }

   
  }
}
