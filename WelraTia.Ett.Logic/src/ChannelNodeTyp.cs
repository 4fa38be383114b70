using System;

namespace WelraTia.Ett.Logic
{
  /// <summary>
  /// Kind of node shown for a channel.
  /// </summary>
  public enum ChannelNodeTyp //Enum Liste für den ChannelTyp
  {
    Red,
    Green,
    Blue,
    White,
    Direct,
    Master
  }

}
