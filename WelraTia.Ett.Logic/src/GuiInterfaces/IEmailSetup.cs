/*
 * Three parallel sets of SMTP account fields: host, port, user, password, sender, receiver,
 * subject and minimum delay. Each field can be read and written, so the presenter can load and
 * save the accounts. IsMaster is write-only.
 */
using System;

namespace WelraTia.Ett.Logic.GuiInterfaces
{
  /// <summary>
  /// E-mail setup window: the three SMTP accounts; IsMaster picks the event part shown.
  /// </summary>
  public interface IEmailSetup
  {
    bool IsMaster { set; }
    /// <summary>
    /// The digit 1, 2 or 3 in each name is the account number and is the same across all fields of
    /// one account.
    /// </summary>
    Int32 NumericUpDownPort1Value { get; set; }
    Int32 NumericUpDownPort2Value { get; set; }
    Int32 NumericUpDownPort3Value { get; set; }
    Int32 NumericUpDownMinDelay1Value { get; set; }
    Int32 NumericUpDownMinDelay2Value { get; set; }
    Int32 NumericUpDownMinDelay3Value { get; set; }
    string TextBoxHost1Text { get; set; }
    string TextBoxHost2Text { get; set; }
    string TextBoxHost3Text { get; set; }
    string TextBoxUser1Text { get; set; }
    string TextBoxUser2Text { get; set; }
    string TextBoxUser3Text { get; set; }
    string TextBoxPassword1Text { get; set; }
    string TextBoxPassword2Text { get; set; }
    string TextBoxPassword3Text { get; set; }
    string TextBoxSender1Text { get; set; }
    string TextBoxSender2Text { get; set; }
    string TextBoxSender3Text { get; set; }
    string TextBoxReceiver1Text { get; set; }
    string TextBoxReceiver2Text { get; set; }
    string TextBoxReceiver3Text { get; set; }
    string TextBoxSubject1Text { get; set; }
    string TextBoxSubject2Text { get; set; }
    string TextBoxSubject3Text { get; set; }
  }
}
