/*
 * Opens a Redis connection from a named connection string and exposes its default database and one
 * server handle.
 */
using DalmeVo.Core.Redis;
using StackExchange.Redis;

namespace DalmeVo.Infrastructure.Redis
{
    public class RedisContext
    {
        public IDatabaseAsync DB { get; }
        public IServer Server { get; }

        public RedisContext(IRedisConfigurationProvider configurationProvider, string connectionStringName)
        {
            var connection = ConnectionMultiplexer.Connect(configurationProvider.GetConnectionString(connectionStringName));
            DB = connection.GetDatabase();
            // Server uses only the first endpoint the multiplexer reports.
            Server = connection.GetServer(connection.GetEndPoints()[0]);
        }
    }
}
