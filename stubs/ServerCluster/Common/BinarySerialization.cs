// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>A result that can be sent as a file (a large query result) and counts its items.</summary>
    public interface IBinaryObjectCount
    {
        int Count { get; }
    }

    // Large-query file layout: a list of such rows is an Int32 count then each row's Serialize data; one such object is its Serialize data alone; any other result is one BinaryFormatter graph.
    /// <summary>A result row that writes itself to the large-query file in its own way.</summary>
    public interface ICustomBinarySerializable
    {
        void Serialize(System.IO.BinaryWriter writer);

        void Deserialize(System.IO.BinaryReader reader);
    }
}
