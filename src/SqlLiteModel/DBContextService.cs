/*
 * Entity Framework context for the SQLite store, exposing the saved anniversary rows and shared
 * through one static instance.
 */
using CountdownAnniversary.SqlLiteModel;
using System.Data.Entity;
using SQLite.CodeFirst;

namespace CountdownAnniversary.SqlLiteModel
{
    public class DBContextService : DbContext
    {
        public static DBContextService Instance { get; } = new DBContextService();

        /// <summary>
        /// Uses the name or connection string DbAnniversaryDataContext.
        /// </summary>
        public DBContextService() : base("DbAnniversaryDataContext") { }

        public DbSet<AnniversaryDetail> AnniversaryDetails { get; set; }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Registers an initializer that builds the SQLite tables from the model when the
            // database does not exist yet.
            Database.SetInitializer(new SqliteCreateDatabaseIfNotExists<DBContextService>(modelBuilder));
        }
    }
}
