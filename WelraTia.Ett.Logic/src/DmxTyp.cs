using System;

namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Kinds of node in the DMX tree.
  /// </summary>
  public enum DmxTyp //Enum Liste für den DmxTyp
  {
    Root,
    DmxGroup,
    DmxChannel,
    DmxObj,
    KnxGroup,
    DmxChannelMaster,
    KnxGroupTransm,
    LimitGroup,
    LimitItem
  }
}
