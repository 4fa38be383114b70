/*
 * Presenter for deleting a DMX channel. InitialData must run first: it takes the channel from the
 * context menu node and shows its description, number and type. Confirm then removes the channel
 * from its parent group, and RefreshTree closes the view and refreshes both trees.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data;
using ZALNOVIO.ETT.Profile;

namespace WelraTia.Ett.Logic.Presenter
{
  public class DelDmxChannelPresenter
  {
    private IDelDmxChannel m_View;
    private MainLogic m_MainLogic;
    private ContextMenuItem m_ContextMenuT;
    private DmxChannelData m_ChannelData;

    public DelDmxChannelPresenter(IDelDmxChannel view)
    {
      m_View = view;
      m_MainLogic = MainLogic.GetInstance as MainLogic;
      m_MainLogic.RegisterObject(this);
    }
    internal void InitialData(ContextMenuItem contextMenuT)
    {
      m_ContextMenuT = contextMenuT;
      m_ChannelData = (DmxChannelData)m_ContextMenuT.NodePropertyDmx.DataObject;
      m_View.SetElements(m_ChannelData.Description + " " + m_ChannelData.ChannelNumber + " " + m_ChannelData.SChannelType);
    }

    public void Confirm()
    {
      // The channel node's parent holds the DmxGroupData that owns the channel, so the removal
      // goes through that group.
      DmxGroupData parentNode = (DmxGroupData)m_ContextMenuT.NodePropertyDmx.ParentNode.DataObject;
      DataConnectorDmx con = DataConnectorDmx.GetInstance();
      con.DmxGroupDataRemChannel(parentNode, m_ChannelData);

      RefreshTree(true);
    }
    /// <summary>
    /// With false, only a not-saved notification is shown and the window stays open; Confirm always
    /// passes true.
    /// </summary>
    protected internal void RefreshTree(bool executed)
    {
      if (executed)
      {
        m_View.CloseWindow();
        m_MainLogic.RefreshDmxTree();
        m_MainLogic.RefreshKnxTree();
      }
      else
      {
        m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
      }
    }

  }
}
