using System.Collections.Generic;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Logic.Presenter
{
  public partial class SmartMode
  {
    /// <summary>
    /// Main groups 0..31 follow the MAIN_RANGE entry.
    /// </summary>
    private void InitComboNumberRangeMain()
    {
      for (int i = 0; i <= Constants.Default.USHORT_31; i++)
        m_SmartMode.AddComboBoxRangeMain(i.ToString());
    }

    /// <summary>
    /// Middle groups 0..7 follow the MIDDLE_RANGE entry.
    /// </summary>
    private void InitComboNumberRangeMid()
    {
      for (int i = 0; i <= Constants.Default.USHORT_7; i++)
        m_SmartMode.AddComboBoxRangeMid(i.ToString());
    }

    /// <summary>
    /// Sub groups 0..255 follow the SUB_RANGE entry.
    /// </summary>
    private void InitComboNumberRangeSub()
    {
      for (int i = 0; i <= Constants.Default.USHORT_255; i++)
        m_SmartMode.AddComboBoxRangeSub(i.ToString());
    }

    /// <summary>
    /// The start addresses of the project's top-level free ranges follow the FREE_RANGE entry.
    /// </summary>
    private void InitComboNumberRangeFree()
    {
      foreach (KeyValuePair<ushort, KnxRangeData> item in m_RootData.KnxDataRoot.KnxRangesFreeLayerList)
        m_SmartMode.AddComboBoxRangeFree(item.Key.ToString());
    }
  }
}
