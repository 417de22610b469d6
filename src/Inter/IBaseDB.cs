/*
 * Generic create, read, update and delete contract keyed by Guid. It reads one item or all items
 * for an id from a timestamp, inserts and returns the new id, updates, deletes, and raises
 * transfer progress events.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IBaseDB<T>
{
	T Read(Guid id);

	IList<T> ReadAll(Guid id, DateTime fromTimestamp);

	Guid Insert(T item);

	T Update(T item);

	void Delete(T item);

	event EventHandler<FileTransferEventArgs> Progress;
}
