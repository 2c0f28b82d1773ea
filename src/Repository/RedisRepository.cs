/*
 * Takes the database and server handles from a Redis context when constructed and exposes them to
 * code built on this generic repository.
 */
using StackExchange.Redis;

namespace DalmeVo.Infrastructure.Redis.Repository
{
    public class RedisRepository<TContext> where TContext : RedisContext
    {
        public IDatabaseAsync DB { get; private set; }
        public IServer Server { get; private set;}
        public RedisRepository(TContext context)
        {
            DB = context.DB;
            Server= context.Server;
        }
    }
}
