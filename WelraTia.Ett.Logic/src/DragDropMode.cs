using System;

namespace WelraTia.Ett.Logic
{
 /// <summary>
 /// What a drag and drop operation does.
 /// </summary>
 public enum DragDropMode //Enum Liste für den DragDropMode
  {
    AssociateGroupAddress,
    MoveDmxGroup
  }
}
