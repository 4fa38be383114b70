using System.IO;

namespace WelraTia.Ett.Data
{
    /// <summary>
    /// Writes a DataRoot to a stream or file and reads it back.
    /// </summary>
    public interface ISerializer
    {
        bool Serialize(DataRoot _dataObject, Stream _Stream);
        bool Serialize(DataRoot _dataObject, out MemoryStream _Stream);
        bool Serialize(DataRoot _dataObject, string _FileName);
        DataRoot Deserialize(Stream _Stream);
        DataRoot Deserialize(string _FilaName);
    }
}
