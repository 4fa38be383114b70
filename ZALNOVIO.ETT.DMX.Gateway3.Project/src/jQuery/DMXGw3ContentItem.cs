/*
 * Holds a reference string and a text, both set once by the constructor and read-only afterwards.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.jQuery
{
  internal class DMXGw3ContentItem
  {
    public string Ref { get; private set; }

    public string Text { get; private set; }

    public DMXGw3ContentItem(string _Ref, string _Text)
    {
      this.Ref = _Ref;
      this.Text = _Text;
    }
  }
}
