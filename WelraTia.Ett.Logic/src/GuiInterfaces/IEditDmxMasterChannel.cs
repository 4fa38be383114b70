/*
 * Same exchange as the channel edit view, without channel number, type and IsMaster. A presenter
 * writes a master channel's name, dim times, values, dim behaviour lists and object flags into the
 * view and reads them back through the getters. Dim behaviour choices are passed as arrays and
 * then selected or read by index.
 */
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// Edit view for the master channel of a group: like a channel, without number and type.
  /// </summary>
  public interface IEditDmxMasterChannel
  {
    ushort DimUp { get; set; }
    ushort DimDown { get; set; }
    ushort InitValue { get; set; }
    /// <summary>
    /// Write-only: the view never hands this text back to the presenter.
    /// </summary>
    string RampTimeBase { set; }
    ETTTranslatedTextCollection TranslateCollection(ETTTranslatedTextCollection eTTTranslatedTextCollection);
    void DimmingTimeUp(string p);
    void DimmingTimeDown(string p);
    void SetDimBehave1Bit(string[] dimBehave);
    void SetDimBehave1Byte(string[] dimBehave);
    void SetDmxSelectedDimBehave1Bit(int p);
    void SetDmxSelectedDimBehave1Byte(int p);
    int GetDimBehave1Bit();
    int GetDimBehave1Byte();
    void SetName(string name);
    string GetName();
    void SetSwitchVal0(ushort switchVal0);
    void SetSwitchVal1(ushort switchVal1);
    ushort GetSwitchVal0();
    ushort GetSwitchVal1();
    void SetMinValue(ushort minValue);
    void SetMaxValue(ushort maxValue);
    ushort GetMinValue();
    ushort GetMaxValue();
    void EnableSlaveObj(bool p);
    void SetDimmerBool(bool p);
    void SetSwitchBool(bool p);
    void SetStatusBool(bool p);
    void SetValueBool(bool p);
    bool GetDimmerBool();
    bool GetSwitchBool();
    bool GetStatusBool();
    bool GetValueBool();
    void CloseWindow();
    void showNotification(string p);
  }
}
