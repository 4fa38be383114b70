using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


namespace WelraTia.Ett.Data
{
    public class Serializer : ISerializer
    {
        #region Serialization

        /// <summary>
        /// Serialize a DataRoot Object to a Stream
        /// </summary>
        /// <returns>true is Serialisation was successfull, false if not</returns>
        public bool Serialize(DataRoot _dataObject, Stream _Stream)
        {
            try
            {
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Serialize(_Stream, _dataObject);

                _Stream.Close();

               
            }
            catch ( IOException ) 
            {return false;}

            
            return true;
        }

        /// <summary>
        /// Serializes a Object into a new MemoryStream
        /// </summary>
        /// <param name="_dataObject">Object to serialize</param>
        /// <returns>true is Serialisation was successfull, false if not</returns>
        public bool Serialize(DataRoot _dataObject, out MemoryStream _Stream)
        {
            _Stream = new MemoryStream();

            try
            {
                BinaryFormatter serializer = new BinaryFormatter();

                serializer.Serialize(_Stream, _dataObject);

               
            }
            catch (IOException)
            { return false; }

            return true;
        }


        /// <summary>
        /// Serializes a Object into a specified file name
        /// </summary>
        /// <param name="_dataObject">Object to serialize</param>
        /// <param name="_FileName">File where serialized object will be stored</param>
        /// <returns>true is Serialisation was successfull, false if not</returns>
        public bool Serialize(DataRoot _dataObject, string _FileName)
        {
            try
            {
                Stream m_FileStream = File.Open(_FileName, FileMode.Create);

                return Serialize(_dataObject, m_FileStream);
            }
            catch (IOException)
            { return false; }

            
        }
        #endregion

        #region Deserialization
        /// <summary>
        /// Deserialize a DataRoot object from a Stream
        /// </summary>
        public DataRoot Deserialize(Stream _Stream)
        {
            DataRoot dataRoot;

            try
            {
                BinaryFormatter deserializer = new BinaryFormatter();

                dataRoot = (DataRoot)deserializer.Deserialize(_Stream);
                

                _Stream.Close();
            }
            catch (IOException)
            {
                return null;
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return null;
            }
            catch (InvalidCastException)
            {
                return null;
            }
            finally
            {
                _Stream.Close();
            }

            return dataRoot;
        }

        /// <summary>
        /// Deserialize a DataRoot object from a File
        /// </summary>
        /// <param name="_FilaName">Name of File where serialized DataRoot Object is stored</param>
        public DataRoot Deserialize(string _FilaName)
        {
            DataRoot dataRoot;

            try
            {
                Stream m_FileStream = File.Open(_FilaName, FileMode.Open);

                dataRoot = Deserialize(m_FileStream);
            }
            catch (IOException)
            {
                return null;
            }

            return dataRoot;
        }

        #endregion




    }
}
