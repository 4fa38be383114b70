/*
 * Presenter for choosing Master or Slave gateway mode. Confirm first offers to save unsaved
 * changes, then reloads the project in the mode chosen in the view and closes the view.
 * SaveProject writes to the last opened path or opens a save-as dialog. SaveProjectAs saves to the
 * chosen path and clears the dirty flag.
 */
using System.Text;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Profile;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.IO;
using ZALNOVIO.ETT.Core.Logging;
using System.Net.Security;
using System.Net.Sockets;
using ZALNOVIO.ETT.DMX.Gateway3;
using ZALNOVIO.ETT.DMX.Gateway3.Project;
using ZALNOVIO.ETT.Gateway;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.XPort;


namespace WelraTia.Ett.Logic.Presenter
{
  public class GatewayModeSelectorPresenter
  {
    private IGatewayModeSelector m_View;
    private MainLogic m_MainLogic;
    private DataConnector m_DCon;


    public GatewayModeSelectorPresenter(IGatewayModeSelector view)
    {
      m_View = view;
      m_MainLogic = MainLogic.GetInstance as MainLogic;
      m_DCon = DataConnector.GetInstance();
    }

    public void Confirm()
    {
      MainLogic m = MainLogic.GetInstance as MainLogic;
      if (m.IsDirty == true)
      {
        string SAVE_NOW_TEXT = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_TEXT");
        string SAVE_NOW_CAPTION = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_CAPTION");
        // Yes reloads only if the save succeeded, and No reloads without saving. Cancel, or any
        // other answer, keeps the current project.
        CustomDialogResult result = m_View.ShowYesNoCancel(SAVE_NOW_TEXT, SAVE_NOW_CAPTION);
        switch (result)
        {
          case CustomDialogResult.Yes:
            if (SaveProject())
            {
              ConfirmDiscardingChanges();
            }
            break;
          case CustomDialogResult.No:
            ConfirmDiscardingChanges();
            break;
          case CustomDialogResult.Cancel:
            break;
          default:
            break;
        }
      }
      else
      {
        ConfirmDiscardingChanges();
      }
    // The view closes in every branch, including Cancel and a failed save.
    m_View.CloseWindow();
    }

    public void ConfirmDiscardingChanges()
    {
      if (m_View.GetMasterMode() == true)
        m_MainLogic.LoadProject(DmxGatewayMode.Master);
      else
        m_MainLogic.LoadProject(DmxGatewayMode.Slave);
    }

    /// <summary>
    /// The last path is the newest entry of LAST_OPEN_PROJECTS (as in ButtonViewPresenter), so a
    /// plain save goes to the most recently opened project file.
    /// </summary>
    public bool SaveProject()
    {
      ETTProfile profile = ETTProfile.Instance;
      var last = profile.GetStringList("LAST_OPEN_PROJECTS");
      string oldpath = (last.Count > 0) ? last[last.Count - 1] : string.Empty;

      // A project without a known file goes to the save-as dialog and the method reports true, so
      // Confirm goes on to reload.
      if (m_MainLogic.UnsavedUnknown)
      {
        m_View.ShowSaveAsDialog(true);
      }
      else
      {
        // If the stored path no longer exists, or the empty list gave an empty path, nothing is
        // saved and false stops the reload.
        if (File.Exists(oldpath) && !m_MainLogic.UnsavedUnknown)
        {
          m_MainLogic.SaveProject(oldpath);
        }
        else
        {
          
          m_View.ShowNotification("*** FileNotExists Notification ***");
          return false;
        }
      }
      return true;
    }

    public void SaveProjectAs()
    {
      string path = m_View.GetFileSavePath();
      m_MainLogic.SaveProject(path);
      // Clears the dirty state on DataConnector once the save call returns.
      m_DCon.IsDirty = false;
    }
  }
}
