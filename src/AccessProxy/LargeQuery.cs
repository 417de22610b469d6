/*
 * Turns a result file on disk back into objects, either as a whole object graph through
 * BinaryFormatter or row by row through each type's own Deserialize reading from a BinaryReader.
 * Each method closes the file before it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Library.ChannelLibrary
{
    /// <summary>Reads a large query result that the server wrote to a file (layout: see ICustomBinarySerializable).</summary>
    public static class LargeQuery
    {
        public static object Deserialize(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        public static IList<T> CustomDeserializeList<T>(string file) where T : ICustomBinarySerializable
        {
            using (var reader = new BinaryReader(File.OpenRead(file)))
            {
                // The list layout is a 32-bit count followed by that many rows: a count of 0 gives
                // an empty list, and a file that ends before the last row makes BinaryReader
                // throw.
                var count = reader.ReadInt32();
                var list = new List<T>(count);
                for (var i = 0; i < count; i++)
                {
                    list.Add(ReadRow<T>(reader));
                }

                return list;
            }
        }

        public static T CustomDeserializeObject<T>(string file) where T : ICustomBinarySerializable
        {
            using (var reader = new BinaryReader(File.OpenRead(file)))
            {
                return ReadRow<T>(reader);
            }
        }

        private static T ReadRow<T>(BinaryReader reader) where T : ICustomBinarySerializable
        {
            // Passing true lets a type that has only a non-public parameterless constructor be
            // created.
            var row = (T)Activator.CreateInstance(typeof(T), true);
            row.Deserialize(reader);
            return row;
        }
    }
}
