using System;

namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Email slot that is selected, or Inactive.
  /// </summary>
  enum EmailTypes //Enum Liste für den EmailTyp
  {
    Inactive,
    EMail1,
    EMail2,
    EMail3
  }
}
