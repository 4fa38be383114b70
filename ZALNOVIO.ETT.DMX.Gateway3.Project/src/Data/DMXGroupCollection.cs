/*
 * Holds DMX groups and a master flag; new instances are master with no groups.
 */
using System.Collections.Generic;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
  public class DMXGroupCollection
  {
    public bool IsMaster;
    public List<DMXGroup> Groups;

    public DMXGroupCollection()
    {
      this.IsMaster = true;
      this.Groups = new List<DMXGroup>();
    }
  }
}
