// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>A calendar entry with its recurrence, the local path of its body file and the body file to upload.</summary>
    [Serializable]
    public class CalendarLong : ObjectBase, ICustomBinarySerializable
    {
        public Calendar Calendar { get; set; }

        public Recurrence Recurrence { get; set; }

        public string TempLoc { get; set; }

        public FileUploadArgs FileUploadArgs { get; set; }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(Calendar != null);
            Calendar?.Serialize(writer);
            writer.Write(Recurrence != null);
            if (Recurrence == null) return;
            writer.Write(Recurrence.Id.ToByteArray());
            writer.Write(Recurrence.RecurrenceExceptions.Count);
            foreach (var exception in Recurrence.RecurrenceExceptions)
            {
                writer.Write(exception.Deleted);
                writer.Write(exception.CalendarLong != null);
                exception.CalendarLong?.Serialize(writer);
            }
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            Calendar = reader.ReadBoolean() ? new Calendar() : null;
            Calendar?.Deserialize(reader);
            Recurrence = reader.ReadBoolean() ? new Recurrence { Id = new Guid(reader.ReadBytes(16)) } : null;
            if (Recurrence == null) return;
            for (int count = reader.ReadInt32(); count > 0; count--)
            {
                var exception = new RecurrenceException { Deleted = reader.ReadBoolean() };
                exception.CalendarLong = reader.ReadBoolean() ? new CalendarLong() : null;
                exception.CalendarLong?.Deserialize(reader);
                Recurrence.RecurrenceExceptions.Add(exception);
            }
        }
    }
}
