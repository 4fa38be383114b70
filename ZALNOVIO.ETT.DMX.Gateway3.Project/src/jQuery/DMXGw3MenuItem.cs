/*
 * Holds an ID and a text in public fields set by the constructor.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
  public class DMXGw3MenuItem
  {
    public string ID;
    public string Text;

    public DMXGw3MenuItem(string _ID, string _Text)
    {
      this.ID = _ID;
      this.Text = _Text;
    }
  }
}
