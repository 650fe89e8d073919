/*
 * Factory that builds a new PriroroContext on each call, choosing between the context's default
 * constructor and one taking the connection string given at construction.
 */
namespace eDocument.Model
{
    /// <summary>
    /// Opens PriroroContext, with or without an explicit connection string.
    /// </summary>
    public class DefaultDbFactory : IDbFactory
    {
        private readonly string _connectionString;

        public DefaultDbFactory()
        {
        }
        
        public DefaultDbFactory(string connectionString)
        {
            _connectionString = connectionString;
        }

        public PriroroContext CreateDbContext()
        {
            // A null, empty or whitespace string, including the null left by the parameterless
            // constructor, falls back to the default constructor; no context is shared between
            // calls.
            return string.IsNullOrWhiteSpace(_connectionString)
                       ? new PriroroContext()
                       : new PriroroContext(_connectionString);
        }
    }
}
