/*
 * Contract returning one client configuration value, chosen by type, as an untyped object that
 * callers must cast.
 */
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public interface IClientConfigDB
{
	object GetConfig(ClientConfigType t);
}
