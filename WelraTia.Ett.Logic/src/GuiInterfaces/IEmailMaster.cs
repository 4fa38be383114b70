/*
 * Rows numbered 1 to 5, each with an address text, a value box with its own limits and enabled
 * state, and an allowed-range text. The operation and mail-account choices are exchanged as int
 * arrays rather than per-row members. The account names are set once as a single list.
 */
namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// E-mail on KNX events (master mode): five rows of address, operation, value and mail account.
  /// </summary>
  public interface IEmailMaster
  {
    string[] ComboboxEMail { set; }
    int[] Operations { get; set; }
    int[] Mail { get; set; }
    int NumericUpDown1Value { get; set; }
    int NumericUpDown2Value { get; set; }
    int NumericUpDown3Value { get; set; }
    int NumericUpDown4Value { get; set; }
    int NumericUpDown5Value { get; set; }
    /// <summary>
    /// Min, Max and Enabled are write-only and bound and lock each value box; only the Value
    /// properties are read back.
    /// </summary>
    int NumericUpDown1Min { set; }
    int NumericUpDown2Min { set; }
    int NumericUpDown3Min { set; }
    int NumericUpDown4Min { set; }
    int NumericUpDown5Min { set; }
    int NumericUpDown1Max { set; }
    int NumericUpDown2Max { set; }
    int NumericUpDown3Max { set; }
    int NumericUpDown4Max { set; }
    int NumericUpDown5Max { set; }
    bool NumericUpDown1Enabled { set; }
    bool NumericUpDown2Enabled { set; }
    bool NumericUpDown3Enabled { set; }
    bool NumericUpDown4Enabled { set; }
    bool NumericUpDown5Enabled { set; }
    string Value1AllowedText { set; }
    string Value2AllowedText { set; }
    string Value3AllowedText { set; }
    string Value4AllowedText { set; }
    string Value5AllowedText { set; }
    string Address1 { set; }
    string Address2 { set; }
    string Address3 { set; }
    string Address4 { set; }
    string Address5 { set; }
  }
}
