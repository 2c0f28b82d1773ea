/*
 * Declares the contract for looking up a Redis connection string by name.
 */
namespace DalmeVo.Core.Redis
{
    public interface IRedisConfigurationProvider
    {
        string GetConnectionString(string connectionStringName);
    }
}
