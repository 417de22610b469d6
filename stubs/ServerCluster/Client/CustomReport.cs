// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using System.IO;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>A report as a table: its column names and its rows of cell texts.</summary>
    [Serializable]
    public class CustomReport : ICustomBinarySerializable
    {
        public IList<string> Columns { get; set; } = new List<string>();

        public IList<IList<string>> Rows { get; set; } = new List<IList<string>>();

        public void Serialize(BinaryWriter writer)
        {
            WriteStrings(writer, Columns);
            writer.Write(Rows.Count);
            foreach (var row in Rows)
                WriteStrings(writer, row);
        }

        public void Deserialize(BinaryReader reader)
        {
            Columns = ReadStrings(reader);
            var rowCount = reader.ReadInt32();
            Rows = new List<IList<string>>(rowCount);
            for (var i = 0; i < rowCount; i++)
                Rows.Add(ReadStrings(reader));
        }

        private static void WriteStrings(BinaryWriter writer, IList<string> values)
        {
            writer.Write(values.Count);
            foreach (var value in values)
                writer.Write(value ?? string.Empty);
        }

        private static IList<string> ReadStrings(BinaryReader reader)
        {
            var count = reader.ReadInt32();
            var values = new List<string>(count);
            for (var i = 0; i < count; i++)
                values.Add(reader.ReadString());
            return values;
        }
    }
}
