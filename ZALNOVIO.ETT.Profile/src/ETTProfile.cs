/*
 * Provides one process-wide profile object that stores typed settings, addressed by a major and a
 * minor name, in a per-application file. Each typed getter and setter converts its value to text
 * and passes it to the ProfileInfo created in the private constructor. Getters return the caller's
 * default when the key is absent or the stored text does not parse. ProfileInfo's Written and
 * Disposing events are re-raised with the profile itself as the sender.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;

using ZALNOVIO.ETT.Core.Helper;


namespace ZALNOVIO.ETT.Profile
{
  public class ETTProfileBase
  {
    /// <summary>
    /// Shared single instance. It stays null until Instance is first read.
    /// </summary>
    protected static ETTProfile m_Instance = null;
    protected ProfileInfo m_ProfileInfo;


    public event EventHandler<EventArgs> Written;
    public event EventHandler<EventArgs> Disposing;


    public string FilePath
    {
      get { return this.m_ProfileInfo.FilePath; }
    }
    public bool IsWriteDirect
    {
      get { return this.m_ProfileInfo.IsWriteDirect; }
      set { this.m_ProfileInfo.IsWriteDirect = value; }
    }

    /// <summary>
    /// Handler attached to ProfileInfo.Written by the constructor; re-raises the event so
    /// subscribers see this object as the sender.
    /// </summary>
    protected void m_ProfileInfo_Written(object sender, EventArgs e)
    {
      if (null != this.Written)
        this.Written(this, e);
    }
    protected void m_ProfileInfo_Disposing(object sender, EventArgs e)
    {
      if (null != this.Disposing)
        this.Disposing(this, e);
    }
  }

  public class ETTProfile: ETTProfileBase
  {
    /// <summary>
    /// Creates the profile on first access, which reads any existing file, and returns the same
    /// object on every later access.
    /// </summary>
    public static ETTProfile Instance
    {
      get
      {
        if (null == ETTProfile.m_Instance)
        {
          ETTProfile.m_Instance = new ETTProfile();
        }
        return ETTProfile.m_Instance;
      }
    }

    /// <summary>
    /// Names the file from AssemblyInfo's company and product values for the entry assembly and the
    /// file name of its path. Direct writing is switched on, so each changed value is saved at
    /// once.
    /// </summary>
    private ETTProfile()
    {
      Assembly assembly = Assembly.GetEntryAssembly();
      string sCompanyName = AssemblyInfo.Company(assembly);
      string sProductName = AssemblyInfo.Product(assembly);
      string sEntryName = Path.GetFileName(AssemblyInfo.AssemblyPath(assembly));

      bool IsWriteDirect = true;
      this.m_ProfileInfo = new ProfileInfo(sCompanyName, sProductName, sEntryName, IsWriteDirect);

      this.m_ProfileInfo.Disposing += new EventHandler<EventArgs>(m_ProfileInfo_Disposing);
      this.m_ProfileInfo.Written += new EventHandler<EventArgs>(m_ProfileInfo_Written);
    }

    /// <summary>
    /// Stores item i under the minor name _sMinor followed by i, for example "Item0", "Item1". The
    /// result is true only if every call to SetString reported a change, so re-storing an unchanged
    /// value yields false.
    /// </summary>
    public bool SetStringList(string _sMajor, string _sMinor, List<string> list)
    {
      int nCount = 0;
      bool IsSuccess = true;

      foreach (string ssValue in list)
      {
        bool IsSuccess2 = this.SetString(_sMajor, string.Format("{0}{1}", _sMinor, nCount), ssValue);
        if (!IsSuccess2)
        {
          IsSuccess = false;
        }
        nCount = nCount + 1;
      }
      return IsSuccess;
    }
    /// <summary>
    /// Returns the values of every minor key under _sMajor in stored order, whatever their names,
    /// not only the keys written by SetStringList.
    /// </summary>
    public List<string> GetStringList(string _sMajor)
    { 
      return this.m_ProfileInfo.GetStringList(_sMajor);
    }

    public string GetString(string _sMajor, string _sMinor, string _sDefault)
    {
      return this.m_ProfileInfo.GetString(_sMajor, _sMinor, _sDefault);
    }
    public string GetString(string _sMajor, string _sMinor)
    {
      return this.m_ProfileInfo.GetString(_sMajor, _sMinor, "");
    }


    public bool SetString(string _sMajor, string _sMinor, string _sValue)
    {
      return this.m_ProfileInfo.SetString(_sMajor, _sMinor, _sValue);
    }

    /// <summary>
    /// The default is passed down as text, so a missing key parses back to _nDefault. Text that
    /// Convert.ToInt32 rejects, such as "abc", also falls back to _nDefault.
    /// </summary>
    public int GetInt32(string _sMajor, string _sMinor, int _nDefault)
    {
      int IsValue = _nDefault;
      try
      {
        string sDefault = string.Format("{0}", _nDefault);
        string sValue = this.m_ProfileInfo.GetString(_sMajor, _sMinor, sDefault);
        IsValue = Convert.ToInt32(sValue);
      }
      catch
      {
        IsValue = _nDefault;
      }
      return IsValue;
    }
    public int GetInt32(string _sMajor, string _sMinor)
    {
      return this.GetInt32(_sMajor, _sMinor, 0);
    }
    public bool SetInt32(string _sMajor, string _sMinor, int _nValue)
    {
      string sValue = String.Format("{0}", _nValue);
      return this.m_ProfileInfo.SetString(_sMajor, _sMinor, sValue);
    }

    /// <summary>
    /// Values are kept as upper-case hex without a prefix, for example 255 as "FF". Negative
    /// numbers round-trip as two's complement: -1 is stored as "FFFFFFFF" and parsed back to -1.
    /// </summary>
    public int GetInt32AsHex(string _sMajor, string _sMinor, int _nDefault)
    {
      int IsValue = _nDefault;
      try
      {
        string sDefault = string.Format("{0:X}", _nDefault);
        string sValue = this.m_ProfileInfo.GetString(_sMajor, _sMinor, sDefault);
        IsValue = Convert.ToInt32(sValue, 16);
      }
      catch
      {
        IsValue = _nDefault;
      }
      return IsValue;
    }
    public int GetInt32AsHex(string _sMajor, string _sMinor)
    {
      return this.GetInt32AsHex(_sMajor, _sMinor, 0);
    }
    public bool SetInt32AsHex(string _sMajor, string _sMinor, int _nValue)
    {
      string sValue = String.Format("{0:X}", _nValue);
      return this.m_ProfileInfo.SetString(_sMajor, _sMinor, sValue);
    }

    /// <summary>
    /// Reads through GetInt32, so true and false are stored as 1 and 0. Any non-zero number, such
    /// as "2", reads as true.
    /// </summary>
    public bool GetBool(string _sMajor, string _sMinor, bool _fDefault)
    {
      bool IsValue = _fDefault;
      try
      {
        int nDefault = Convert.ToInt32(_fDefault);
        int nValue = this.GetInt32(_sMajor, _sMinor, nDefault);
        IsValue = Convert.ToBoolean(nValue);
      }
      catch
      {
        IsValue = _fDefault;
      }
      return IsValue;
    }
    public bool GetBool(string _sMajor, string _sMinor)
    {
      return this.GetBool(_sMajor, _sMinor, false);
    }
    public bool SetBool(string _sMajor, string _sMinor, bool _fValue)
    {
      int IsValue = Convert.ToInt32(_fValue);
      return this.SetInt32(_sMajor, _sMinor, IsValue);
    }

    /// <summary>
    /// Formatting and parsing both use the current culture, so the stored decimal separator follows
    /// the culture in effect when the value was written.
    /// </summary>
    public double GetDouble(string _sMajor, string _sMinor, double _lftDefault)
    {
      double IsValue = _lftDefault;
      try
      {
        string sDefault = string.Format("{0}", _lftDefault);
        string sValue = this.m_ProfileInfo.GetString(_sMajor, _sMinor, sDefault);
        IsValue = Convert.ToDouble(sValue);
      }
      catch
      {
        IsValue = _lftDefault;
      }
      return IsValue;
    }
    public double GetDouble(string _sMajor, string _sMinor)
    {
      return this.GetDouble(_sMajor, _sMinor, 0.0);
    }
    public bool SetDouble(string _sMajor, string _sMinor, double _lftValue)
    {
      string sValue = String.Format("{0}", _lftValue);
      return this.m_ProfileInfo.SetString(_sMajor, _sMinor, sValue);
    }
  }
}
