/*
 * XmlSerializer data model: ProfileData holds groups, and each group holds name/value entries.
 * Constructors create lists and empty strings so fresh objects have no null fields.
 */
using System.Collections.Generic;

namespace ZALNOVIO.ETT.Profile
{
  public class ProfileMajor
  {
    public string Name;
    public List<ProfileMinor> Minor;


    public ProfileMajor()
    {
      this.Name = string.Empty;
      this.Minor = new List<ProfileMinor>();
    }
  }

  public class ProfileData
  {
    public List<ProfileMajor> Major;

    public ProfileData()
    { 
      this.Major = new List<ProfileMajor>();   
    }
  }

  public class ProfileMinor
  {
    public string Name;
    public string Value;

    public ProfileMinor()
    {
      this.Name = string.Empty;
      this.Value = string.Empty;
    }
  }
}
