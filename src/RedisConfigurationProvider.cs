/*
 * Reads named connection strings from the application configuration and caches each per name, so
 * each name is looked up only once for the provider's lifetime.
 */
using DalmeVo.Core.Redis;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace DalmeVo.Infrastructure.Redis
{
    public class RedisConfigurationProvider : IRedisConfigurationProvider
    {
        private readonly IConfiguration _configuration;
        private readonly ConcurrentDictionary<string, Lazy<string>> _connectionStrings = new();

        public RedisConfigurationProvider(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public string GetConnectionString(string connectionStringName)
        {
            // Under contention GetOrAdd may build extra Lazy wrappers, but only the stored one's
            // Value runs; a name with no entry caches null.
            return _connectionStrings.GetOrAdd(connectionStringName, name =>
            new Lazy<string>(() => _configuration.GetConnectionString(name), LazyThreadSafetyMode.ExecutionAndPublication)).Value;
        }
    }
}
