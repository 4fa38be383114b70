/*
 * Describes a send list as a start address paired with a byte list.
 */
using System.Collections.Generic;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  interface ISendList
  {
    int StartAddress { get; set; }
    List<byte> ByteList { get; set; }
  }
}
