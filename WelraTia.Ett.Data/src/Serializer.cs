using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ZALNOVIO.ETT.XPort;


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
                deserializer.Binder = new ProjectTypesBinder();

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

        /// <summary>
        /// Lets the formatter build only the types a project file holds: the project's own data
        /// types, base types and the generic collections of them. Any other type in the stream is
        /// refused before an object of it is made.
        /// </summary>
        private class ProjectTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsProjectType(type))
                {
                    throw new SerializationException("Type not allowed in a project file: " + typeName);
                }
                return type;
            }

            private static bool IsProjectType(Type type)
            {
                if (type.IsArray)
                    return IsProjectType(type.GetElementType());
                if (type.Assembly == typeof(DataRoot).Assembly || type.Assembly == typeof(XPortData).Assembly)
                    return true;
                if (type.IsGenericType)
                    return type.Namespace == "System.Collections.Generic" && type.GetGenericArguments().All(IsProjectType);
                return type.IsPrimitive || type == typeof(string);
            }
        }
    }
}
