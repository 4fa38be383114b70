/*
 * Builds the confirmation text for deleting a KNX tree node, then performs the deletion. The
 * constructor takes the MainLogic and DataConnector singletons and registers the presenter with
 * MainLogic. InitialData stores the chosen context-menu node and formats its address for
 * MainLogic.GrpAddrMode. It then lists the addresses in a range or the DMX channels bound to the
 * node, and passes the lines to the view. Execute must follow InitialData because it reads that
 * stored node; it removes the range or address by node type, then closes the view and refreshes
 * both trees.
 */
using System;
using System.Collections.Generic;
using System.Text;

using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Common;



namespace WelraTia.Ett.Logic.Presenter
{
  public class DeleteKnxElementPresenter
  {
    private IDeleteKnxElement m_DeleteKnxElement;
    /// <summary>
    /// Node picked in the context menu; it is assigned only by InitialData and read by Execute, so
    /// InitialData has to run first.
    /// </summary>
    private ContextMenuItem m_ContextMeunT;
    private DataConnector m_DataCon;
    /// <summary>
    /// Range looked up by Execute for free, main and mid groups just before it is removed.
    /// </summary>
    private KnxRangeData m_RangeData;
    private MainLogic m_MainLogic;

    private GroupAddressMode grpAddrMode;

    public GroupAddressMode GrpAddrMode
    {
      get { return grpAddrMode; }
      set { grpAddrMode = value; }
    }

    public DeleteKnxElementPresenter(IDeleteKnxElement deleteKnxGroup)
    {
      m_MainLogic = (MainLogic)MainLogic.GetInstance;
      GroupAddressMode grpAddrMode = m_MainLogic.GrpAddrMode;
      m_DeleteKnxElement = deleteKnxGroup;
      m_MainLogic.RegisterObject(this);

      m_DataCon = DataConnector.GetInstance();
      TranslateAll();
    }

    /// <summary>
    /// Builds one string per display line: a header line, then an optional address section and an
    /// optional bound-channel section, each opened by a blank line, a translated title and a dashed
    /// rule.
    /// </summary>
    internal void InitialData(ContextMenuItem contextMenuT)
    {
      List<DmxChannelData> channelList = null;
      StringBuilder text = new StringBuilder();
      List<string> textArray = new List<string>(5);
      m_ContextMeunT = contextMenuT;
      text = new StringBuilder();

      // The header address depends on the grouping mode. In three-layer mode a mid or main group
      // uses the AddressCalc mid or main formatting, in two-layer mode a main group does, and any
      // other node shows its full formatted address.
      if (m_MainLogic.GrpAddrMode == GroupAddressMode.TrippleLayer)
      {
        if (contextMenuT.NodePropertyKnx.Typ == RangeTyp.MidGroup)
        {
          text.Append(AddressCalc.AdressMidAsStringTripple(m_ContextMeunT.NodePropertyKnx.FullAddress));
        }
        else if (contextMenuT.NodePropertyKnx.Typ == RangeTyp.MainGroup)
        {
          text.Append(AddressCalc.AdressMainAsStringTripple(m_ContextMeunT.NodePropertyKnx.FullAddress));
        }
        else
        {
          text.Append(FormatAddress(m_ContextMeunT.NodePropertyKnx.FullAddress));
        }
      }
      else if (m_MainLogic.GrpAddrMode == GroupAddressMode.DoubleLayer)
      {
        if (contextMenuT.NodePropertyKnx.Typ == RangeTyp.MainGroup)
        {
          text.Append(AddressCalc.AdressMainAsStringDouble(m_ContextMeunT.NodePropertyKnx.FullAddress));
        }
        else
        {
          text.Append(FormatAddress(m_ContextMeunT.NodePropertyKnx.FullAddress));
        }
      }
      else if (m_MainLogic.GrpAddrMode == GroupAddressMode.FreeLayer)
        if (contextMenuT.NodePropertyKnx.Typ == RangeTyp.FreeGroup) 
      {
        text.Append(FormatAddress(m_ContextMeunT.NodePropertyKnx.Address));
      }

      text.Append(" ");

      // A non-empty name is quoted and followed by " - ", so a header reads: formatted address,
      // space, "Kitchen" - , then the translated type.
      if (m_ContextMeunT.NodePropertyKnx.Name != null && m_ContextMeunT.NodePropertyKnx.Name != string.Empty)
      {
        text.Append(string.Format("\"{0}\"", m_ContextMeunT.NodePropertyKnx.Name));
        text.Append(" - ");
      }
      // TranslateType returns an empty string for ReferencedSubGroup, so such a header ends right
      // after the name part.
      text.Append(TranslateType(m_ContextMeunT.NodePropertyKnx.Typ.ToString()));
      textArray.Add(text.ToString());

      // A single address is checked for DMX channels bound to it; a range instead gets its
      // addresses listed and is checked for bound channels as a whole.
      if (contextMenuT.NodePropertyKnx.Typ == RangeTyp.SubGroup || contextMenuT.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup)
      {
        KnxAddressData temp = m_DataCon.GetAdressDataFromAdress(contextMenuT.NodePropertyKnx.FullAddress);
        channelList = m_DataCon.CheckAddressForAssociation(temp);
      }
      else
      {
        SortedList<UInt16, KnxAddressData> addressList = m_DataCon.GetAdressListFromRange((KnxRangeData)contextMenuT.NodePropertyKnx.DataObject, false);

        // The range association check runs only when the range holds addresses, so an empty range
        // shows neither an address section nor a channel section.
        if (addressList.Count > 0)
        {
          textArray.Add("");
          textArray.Add(NotifyHelper.Translate("KNX_ADDRESS"));
          textArray.Add("-------------");

          foreach (KeyValuePair<UInt16, KnxAddressData> keyAndValue in addressList)
          {
            text = new StringBuilder();
            // Each address line reads: formatted address, optional quoted name, then the
            // translated Dpt in parentheses; in free-layer mode, address 5 named Lamp gives 5
            // "Lamp" (translated Dpt).
            text.Append(FormatAddress(keyAndValue.Value.Address));
            text.Append(" ");
            if (keyAndValue.Value.Name != null && keyAndValue.Value.Name != string.Empty)
            {
              text.Append(string.Format("\"{0}\"", keyAndValue.Value.Name));
              text.Append(" ");
            }
            text.Append("(");
            text.Append(TranslateDpt(keyAndValue.Value.Dpt.ToString()));
            text.Append(")");

            textArray.Add(text.ToString());
          }
          channelList = m_DataCon.CheckRangeForAssociation((KnxRangeData)contextMenuT.NodePropertyKnx.DataObject);
        }
      }

      // channelList stays null for a range without addresses and may come back empty; in both
      // cases the channel section is skipped.
      if (channelList != null && channelList.Count > 0)
      {
        textArray.Add("");
        textArray.Add(NotifyHelper.Translate("BOUNDED_DMX_CHANNELS"));
        textArray.Add("-------------");

        foreach (DmxChannelData currChannel in channelList)
        {
          text = new StringBuilder();
          // Channel line format: description - translated channel type - (channel number).
          text.Append(currChannel.Description);
          text.Append(" - ");
          text.Append(TranslateChannelType(currChannel.ChannelType.ToString()));
          text.Append(" - (");
          text.Append(currChannel.ChannelNumber);
          text.Append(")");

          textArray.Add(text.ToString());
        }
      }
      
      m_DeleteKnxElement.SetTextBox(textArray.ToArray());
    }

    /// <summary>
    /// Removes the stored node according to its type; deleteSuccesfull is never set to false here,
    /// so RefreshTree always closes the view and refreshes the trees after the switch.
    /// </summary>
    public void Execute()
    {
      bool deleteSuccesfull = true;

      UInt16 fullAddress = m_ContextMeunT.NodePropertyKnx.FullAddress;

      switch (m_ContextMeunT.NodePropertyKnx.Typ)
      {
        // The depth passed to GetRangeAtDepth is the number of FullPath segments split on
        // DOUBLE_BSLASH, so a path of three segments gives depth 3. Free ranges are removed with
        // true, while main and mid ranges are removed with false.
        case RangeTyp.FreeGroup:
          string fullPath = m_ContextMeunT.NodePropertyKnx.FullPath;
          string[] zahl = fullPath.Split(Constants.Default.DOUBLE_BSLASH);
          int p = zahl.Length;
          m_RangeData = m_DataCon.GetRangeAtDepth(m_ContextMeunT.NodePropertyKnx.Address, (UInt16)p);
          m_DataCon.RemoveRange(m_RangeData, true);
          break;
        case RangeTyp.MainGroup:
          m_RangeData = m_DataCon.GetRangeDataMain3LayerByAdress(fullAddress);
          m_DataCon.RemoveRange(m_RangeData, false);
          break;
        case RangeTyp.MidGroup:
          m_RangeData = m_DataCon.GetRangeDataMid3LayerByAdress(fullAddress);
          m_DataCon.RemoveRange(m_RangeData, false);
          break;
        // Plain and referenced sub groups are both removed by their full address.
        case RangeTyp.SubGroup:
          m_DataCon.RemoveAdressData(fullAddress);
        break;
        case RangeTyp.ReferencedSubGroup:
          m_DataCon.RemoveAdressData(fullAddress);
          break;

      }

      RefreshTree(deleteSuccesfull);
    }

    /// <summary>
    /// Does nothing when executed is false; otherwise it closes the view first, then refreshes the
    /// KNX tree and after it the DMX tree.
    /// </summary>
    protected internal void RefreshTree(bool executed)
    {
      if (executed)
      {
        m_DeleteKnxElement.CloseWindow();

        m_MainLogic.RefreshKnxTree();
        m_MainLogic.RefreshDmxTree();
      }
    }

    /// <summary>
    /// Formats a full address for the current grouping mode. Free-layer mode prints the plain
    /// number, so 300 becomes "300", and a mode outside the three checked returns an empty string.
    /// </summary>
    private string FormatAddress(UInt16 FullAddress)
    {
      string m_TextString = string.Empty;

      if (m_MainLogic.GrpAddrMode == GroupAddressMode.TrippleLayer)
      {
        m_TextString = AddressCalc.AdressAsStringTripple(FullAddress);
      }
      else if (m_MainLogic.GrpAddrMode == GroupAddressMode.DoubleLayer)
      {
        m_TextString = AddressCalc.AdressAsStringDouble(FullAddress);
      }
      else if (m_MainLogic.GrpAddrMode == GroupAddressMode.FreeLayer)
      {
        m_TextString = FullAddress.ToString();
      }
      return m_TextString;
    }

    /// <summary>
    /// Calls Translate for every key this presenter displays and discards the results; the shown
    /// text is translated again where it is built.
    /// </summary>
    private void TranslateAll()
    {
      NotifyHelper.Translate("KNX_ADDRESS");
      NotifyHelper.Translate("BOUNDED_DMX_CHANNELS");
      NotifyHelper.Translate("MainGroup");
      NotifyHelper.Translate("MidGroup");
      NotifyHelper.Translate("SubGroup");
      NotifyHelper.Translate("FreeGroup");
      NotifyHelper.Translate("Schalter");
      NotifyHelper.Translate("Dimmer");
      NotifyHelper.Translate("Wert");
      NotifyHelper.Translate("None");
      NotifyHelper.Translate("Red");
      NotifyHelper.Translate("Green");
      NotifyHelper.Translate("Blue");
      NotifyHelper.Translate("White");
      NotifyHelper.Translate("Direct");
      NotifyHelper.Translate("Master");
    }

    /// <summary>
    /// Maps a RangeTyp name to its translation; any name not listed, such as ReferencedSubGroup,
    /// returns an empty string.
    /// </summary>
    private string TranslateType(string inc)
    {
      if (inc == "MainGroup") return NotifyHelper.Translate("MainGroup");
      else if (inc == "MidGroup") return NotifyHelper.Translate("MidGroup");
      else if (inc == "SubGroup") return NotifyHelper.Translate("SubGroup");
      else if (inc == "FreeGroup") return NotifyHelper.Translate("FreeGroup");
      else return string.Empty;
    }

    /// <summary>
    /// Same pattern for Dpt names; an unlisted name yields an empty string inside the parentheses.
    /// </summary>
    private string TranslateDpt(string inc)
    {
      if (inc == "Schalter") return NotifyHelper.Translate("Schalter");
      else if (inc == "Dimmer") return NotifyHelper.Translate("Dimmer");
      else if (inc == "Wert") return NotifyHelper.Translate("Wert");
      else if (inc == "None") return NotifyHelper.Translate("None");
      else return string.Empty;
    }

    /// <summary>
    /// Same pattern for DMX channel type names; an unlisted type leaves an empty middle part in the
    /// channel line.
    /// </summary>
    private string TranslateChannelType(string inc)
    {
      if (inc == "Red") return NotifyHelper.Translate("Red");
      else if (inc == "Green") return NotifyHelper.Translate("Green");
      else if (inc == "Blue") return NotifyHelper.Translate("Blue");
      else if (inc == "White") return NotifyHelper.Translate("White");
      else if (inc == "Direct") return NotifyHelper.Translate("Direct");
      else if (inc == "Master") return NotifyHelper.Translate("Master");
      else return string.Empty;
    }

  }
}
