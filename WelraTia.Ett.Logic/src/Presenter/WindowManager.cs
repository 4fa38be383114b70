/*
 * Lazily created single instance that disables MainLogic's controls when a window is added and
 * enables them again when a window is removed, so Add and Remove calls are meant to come in pairs.
 */
namespace WelraTia.Ett.Logic.Presenter
{
  public class WindowManager
  {
    private static WindowManager m_Instance;
    public static WindowManager Instance
    {
      get
      {
        if (m_Instance == null)
        {
          m_Instance = new WindowManager();
        }
        return m_Instance;
      }
    }

    private MainLogic m_MainLogic;

    public WindowManager()
    {
      m_MainLogic = MainLogic.GetInstance as MainLogic;
    }
    public void AddWindow(object window)
    {
      m_MainLogic.DisableControls();
    }
    public void RemoveWindow(object window)
    {
      m_MainLogic.EnableControls();
    }

  }
}
