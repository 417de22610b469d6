/*
 * Contract mapping a Guid to a file path: SaveOrUpdate stores the path and GetPath reads it back.
 */
using System;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICommentDao
{
	void SaveOrUpdate(Guid id, string filePath);

	string GetPath(Guid id);
}
