using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TormeTo.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object with an XmlSerializer of its own type, replacing the file.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string path)
        {
            using (var stream = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(oSerializationObject.GetType()).Serialize(stream, oSerializationObject);
            }
        }

        /// <summary>
        /// With useCanDeserializeToCheck, a file whose root doesn't fit the type gives null. With
        /// catchExceptions, an exception gives null; else it reaches the caller.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string path, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(oSerializationClass);
                using (var reader = XmlReader.Create(path))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception) when (catchExceptions)
            {
                return null;
            }
        }
    }
}
