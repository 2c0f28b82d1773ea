/*
 * Tests the Redis provider and repository against in-memory configuration that maps only the Redis
 * connection string to localhost.
 */
using DalmeVo.Infrastructure.Redis.Repository;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace DalmeVo.Infrastructure.Redis.Tests
{
    public class RedisTests
    {
        /// <summary>
        /// xUnit creates a class instance per test, so the key added in one test stays out of the
        /// others.
        /// </summary>
        private readonly IConfigurationRoot _configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string> { ["ConnectionStrings:Redis"] = "localhost" }).Build();

        [Fact]
        public void MissingNameStaysNull()
        {
            var provider = new RedisConfigurationProvider(_configuration);
            Assert.Null(provider.GetConnectionString("Other"));
            // The second assertion expects null even after the key is added.
            _configuration["ConnectionStrings:Other"] = "localhost";
            Assert.Null(provider.GetConnectionString("Other"));
        }

        [Fact]
        public async Task RepositoryReadsBackWhatItWrote()
        {
            var repository = new RedisRepository<RedisContext>(new RedisContext(new RedisConfigurationProvider(_configuration), "Redis"));
            // Runs against a live Redis server at localhost.
            await repository.DB.StringSetAsync("test:key", "value");
            Assert.Equal("value", await repository.DB.StringGetAsync("test:key"));
        }
    }
}
