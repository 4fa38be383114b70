/*
 * Keeps an in-memory tree of named groups of name/value strings and saves it as an XML file. The
 * file is at LocalApplicationData/company/product/exe-name.xml. The constructor builds the path
 * and loads any existing file. SetString edits the tree, marks it dirty and, when direct writing
 * is on, writes the whole tree at once. Otherwise changes wait until Flush or Dispose writes them.
 * Read and write errors go to Trace; write errors are then raised again as a generic exception.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using ZALNOVIO.ETT.Core.Helper;


namespace ZALNOVIO.ETT.Profile
{
  public class ProfileInfo : IDisposable
  {
    /// <summary>
    /// Write-direct default for callers of this class. The constructor itself takes the value as a
    /// parameter.
    /// </summary>
    internal const bool DEFAULT_IS_WRITE_DIRECT = true;  


    internal ProfileData m_ProfileDaten;
    internal bool m_IsWriteDirect;

    public string m_sCompanyName;
    public string m_sProductName;
    public string m_sAppExeName;

    public string m_RootFolder;
    public string m_ProfilePath;

    /// <summary>
    /// Set when the tree holds changes not yet written to the file; cleared by Read and Write.
    /// </summary>
    public bool m_IsDirty;
    public bool m_IsDisposed;


    public string FilePath
    {
      get { return this.m_ProfilePath; }
    }
    public bool IsWriteDirect
    {
      get { return this.m_IsWriteDirect; }
      set { this.m_IsWriteDirect = value; }
    }


    internal event EventHandler<EventArgs> Written;
    internal event EventHandler<EventArgs> Disposing;

    /// <summary>
    /// Empty or null names are replaced by fixed placeholders so the path always has three parts.
    /// GetProfilePath must run after m_RootFolder is set. Read must run last because it needs the
    /// finished path.
    /// </summary>
    internal ProfileInfo(
        string _sCompanyName,
        string _sProductName,
        string _sAppExeName,
        bool _IsWriteDirect)
    {
      this.m_IsWriteDirect = _IsWriteDirect;

      this.m_IsDirty = false;
      this.m_IsDisposed = false;
      this.m_ProfileDaten = new ProfileData();

      this.m_sCompanyName = _sCompanyName;
      if (string.IsNullOrEmpty(this.m_sCompanyName))
        this.m_sCompanyName = "DefaultCompanyName";

      this.m_sProductName = _sProductName;
      if (string.IsNullOrEmpty(this.m_sProductName))
        this.m_sProductName = "DefaultProductName";

      this.m_sAppExeName = _sAppExeName;
      if (string.IsNullOrEmpty(this.m_sAppExeName))
        this.m_sAppExeName = "DefaultAppExeName";


      this.m_RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
      this.GetProfilePath();

      Read();
    }
    ~ProfileInfo()
    {
      this.Dispose(false);
    }

    #region IDisposable Members
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The Disposing event and the final Flush run only on an explicit Dispose call. The finalizer
    /// path does nothing, because other managed objects may already be finalized.
    /// </summary>
    private void Dispose(bool _IsDisposing)
    {
      if (this.m_IsDisposed)
        return;

      if (_IsDisposing)
      {
        if (null != this.Disposing)
          this.Disposing(this, new EventArgs());

        this.Flush();
      }
    }
    #endregion

    /// <summary>
    /// For example, company "C", product "P" and exe "app.exe" give
    /// &lt;LocalApplicationData&gt;/C/P/app.exe.xml.
    /// </summary>
    private void GetProfilePath()
    {
      this.m_ProfilePath = this.m_RootFolder + Path.DirectorySeparatorChar;
      this.m_ProfilePath = this.m_ProfilePath + this.m_sCompanyName + Path.DirectorySeparatorChar;
      this.m_ProfilePath = this.m_ProfilePath + this.m_sProductName + Path.DirectorySeparatorChar;
      this.m_ProfilePath = this.m_ProfilePath + this.m_sAppExeName + ".xml";
    }
    /// <summary>
    /// Returns false both for an empty path and for any exception from the check, so callers treat
    /// either as a missing file.
    /// </summary>
    private bool CheckProfileFile()
    {
      bool IsProfile = false;

      try
      {
        if (string.IsNullOrEmpty(this.m_ProfilePath))
        {
          throw new Exception("No profile file name is defined!");
        }
        IsProfile = File.Exists(this.m_ProfilePath);
      }
      catch
      {
        IsProfile = false;
      }
      return IsProfile;
    }

    /// <summary>
    /// Creates the folder chain and then an empty file. Failures are replaced by generic exceptions
    /// that do not keep the underlying cause.
    /// </summary>
    private void CreateProfileFile()
    {
      string IsDirectory;
      if (!File.Exists(this.m_ProfilePath))
      {
        try
        {
          IsDirectory = Path.GetDirectoryName(this.m_ProfilePath);
          Directory.CreateDirectory(IsDirectory);
        }
        catch
        {
          throw new Exception("Cannot create directory!");
        }

        try
        {
          using (StreamWriter mInifile = new StreamWriter(this.m_ProfilePath))
          {
            mInifile.Flush();
            mInifile.Close();
          }
        }
        catch
        {
          throw new Exception("Cannot create profile file!");
        }
      }
    }

    /// <summary>
    /// With no file, the empty tree from the constructor is kept. XmlResolver is null so external
    /// DTDs and entities are not fetched. A parse failure is only traced, and the tree stays as it
    /// was before the call.
    /// </summary>
    private void Read()
    {
      XmlSerializer xmlSerial;
      XmlTextReader xmlReader = null;
      if (!CheckProfileFile())
        return;

      try
      {
        xmlSerial = new XmlSerializer(typeof(ProfileData));
        xmlReader = new XmlTextReader(this.m_ProfilePath);
        xmlReader.XmlResolver = null;
        this.m_ProfileDaten = (ProfileData)xmlSerial.Deserialize(xmlReader);
        xmlReader.Close();
        this.m_IsDirty = false;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
      finally
      {
        if (null != xmlReader)
          xmlReader.Close();
      }
    }
    /// <summary>
    /// Rewrites the whole file from the tree, indented and in UTF-8. Written fires only after a
    /// successful save. Any failure is traced and rethrown as a generic exception, and the dirty
    /// flag stays set.
    /// </summary>
    protected void Write()
    {
      XmlSerializer xmlSerial;
      XmlTextWriter xmlWriter = null;
      if (!CheckProfileFile())
      {
        CreateProfileFile();
      }

      try
      {
        xmlWriter = new XmlTextWriter(this.m_ProfilePath, Encoding.UTF8);
        xmlWriter.Formatting = Formatting.Indented;
        xmlSerial = new XmlSerializer(typeof(ProfileData));
        xmlSerial.Serialize(xmlWriter, this.m_ProfileDaten);
        xmlWriter.Flush();
        xmlWriter.Close();
        this.m_IsDirty = false;

        if (null != this.Written)
          this.Written(this, new EventArgs());
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
        throw new Exception("Cannot write profile file!");
      }
      finally
      {
        if (null != xmlWriter)
          xmlWriter.Close();
      }
    }

    public override string ToString()
    {
      return string.Format("[ETTProfile] File:'{0}'", this.m_ProfilePath);
    }
    /// <summary>
    /// Writes only when something has changed, so calling it repeatedly with no edits costs
    /// nothing.
    /// </summary>
    public void Flush()
    {
      if (this.m_IsDirty)
        this.Write();
    }

    /// <summary>
    /// Removes only the first group with this name. The break is required because continuing a
    /// foreach after removing from its list would throw.
    /// </summary>
    internal void RemoveStringList(string _sMajor)
    {
      foreach (ProfileMajor IsMajor in this.m_ProfileDaten.Major)
      {
        if (_sMajor == IsMajor.Name)
        {
          this.m_ProfileDaten.Major.Remove(IsMajor);
          break;
        }
      }
    }
    /// <summary>
    /// Merges the values of every group that has this name, so duplicate groups appear as one list.
    /// Returns an empty list when no group matches.
    /// </summary>
    internal List<string> GetStringList(string _sMajor)
    {
      List<string> StringList = new List<string>();

      foreach (ProfileMajor IsMajor in this.m_ProfileDaten.Major)
      {
        if (IsMajor.Name == _sMajor)
        {
          foreach (ProfileMinor pMinor in IsMajor.Minor)
          {
            StringList.Add(pMinor.Value);
          }
        }
      }
      return StringList;
    }
    /// <summary>
    /// Searches only the first group with a matching name. If that group lacks the minor key, the
    /// default is returned even when a later duplicate group holds it.
    /// </summary>
    internal string GetString(string _sMajor, string _sMinor, string _sDefault)
    {
      foreach (ProfileMajor IsMajor in this.m_ProfileDaten.Major)
      {
        if (IsMajor.Name == _sMajor)
        {
          foreach (ProfileMinor pMinor in IsMajor.Minor)
          {
            if (pMinor.Name == _sMinor)
            {
              return pMinor.Value;
            }
          }
          return _sDefault;
        }
      }
      return _sDefault;
    }
    /// <summary>
    /// There are three cases: an existing key is updated, a new key is added to the first matching
    /// group, or a new group with one key is appended. The result is true only when something
    /// changed. For example, setting "800" over an existing "800" returns false and leaves the tree
    /// clean.
    /// </summary>
    internal bool SetString(string _sMajor, string _sMinor, string _sValue)
    {
      ProfileMajor pMajor = null;
      ProfileMinor pMinor = null;

      bool IsSuccess = false;

      try
      {
        foreach (ProfileMajor IsMajor in this.m_ProfileDaten.Major)
        {
          if (IsMajor.Name == _sMajor)
          {
            foreach (ProfileMinor IsMinor in IsMajor.Minor)
            {
              if (IsMinor.Name == _sMinor)
              {
                if (IsMinor.Value != _sValue)
                {
                  IsSuccess = true;
                  this.m_IsDirty = true;
                }
                IsMinor.Value = _sValue;
                return IsSuccess;
              }
            }

            pMinor = new ProfileMinor();
            pMinor.Name = _sMinor;
            pMinor.Value = _sValue;
            IsMajor.Minor.Add(pMinor);

            this.m_IsDirty = true;
            IsSuccess = true;

            return IsSuccess;
          }
        }

        pMinor = new ProfileMinor();
        pMinor.Name = _sMinor;
        pMinor.Value = _sValue;
        pMajor = new ProfileMajor();
        pMajor.Name = _sMajor;
        pMajor.Minor.Add(pMinor);
        this.m_ProfileDaten.Major.Add(pMajor);

        this.m_IsDirty = true;
        IsSuccess = true;

        return IsSuccess;
      }
      finally
      {
        // Runs on every return path. The write is triggered by any pending change, including
        // earlier ones made while direct writing was off. An exception from Write propagates to
        // the caller.
        if (this.m_IsDirty)
        {
          if (this.m_IsWriteDirect)
          {
            Write();
          }
        }
      }
    }

  }
}
