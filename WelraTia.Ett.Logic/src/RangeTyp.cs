using System;

namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Levels of the group-address range tree.
  /// </summary>
  public enum RangeTyp //Enum Liste für den Ranges
  {
    MainGroup = 1,
    MidGroup = 2,
    SubGroup = 3,
    Root = 4,
    FreeGroup = 5,
    ReferencedSubGroup = 6
  }
}
