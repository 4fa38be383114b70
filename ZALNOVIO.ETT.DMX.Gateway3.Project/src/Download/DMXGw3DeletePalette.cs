/*
 * Sets up the base delete operation with the same five retries and delays of 100, 100 and 1000 as
 * DMXGw3DeleteData, but with the file identifier "__FilePaletteColor_".
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Download
{
  public class DMXGw3DeletePalette : DMXGw3DeleteBasic
  {
    private const int DELAY_MESSAGE = 100;
    private const int DELAY_ERROR = 100;
    private const int DELAY_FINISHED = 1000;
    private const int DEFAULT_MAX_REPEAT = 5;
    private const string FILEIDENT = "__FilePaletteColor_";

    public DMXGw3DeletePalette()
    {
      this.m_MaxRepeat = 5;
      this.m_DelayMessage = 100;
      this.m_DelayError = 100;
      this.m_DelayFinished = DELAY_FINISHED;
      this.m_FileIdent = FILEIDENT;
    }
  }
}
