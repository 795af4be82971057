// Stand-in for the SQLite.CodeFirst package, which no registry here serves. It holds only the
// initializer that DBContextService uses, written from that caller.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.IO;
using System.Linq;

namespace SQLite.CodeFirst
{
    /// <summary>
    /// Creates the SQLite database file and one table per entity set of the model when the file
    /// named by the connection's data source does not exist. An existing file is left alone.
    /// </summary>
    public class SqliteCreateDatabaseIfNotExists<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        private const string DataDirectory = "|DataDirectory|";
        private readonly DbModelBuilder modelBuilder;

        public SqliteCreateDatabaseIfNotExists(DbModelBuilder modelBuilder)
        {
            this.modelBuilder = modelBuilder;
        }

        public void InitializeDatabase(TContext context)
        {
            DbConnection connection = context.Database.Connection;
            string file = (string)new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString }["data source"];
            if (file.StartsWith(DataDirectory, StringComparison.OrdinalIgnoreCase))
            {
                string directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                file = Path.Combine(directory, file.Substring(DataDirectory.Length).TrimStart('\\', '/'));
            }
            if (File.Exists(file))
            {
                return;
            }
            // Building the model opens the connection, which creates the empty file.
            var storeModel = modelBuilder.Build(connection).StoreModel;
            foreach (var set in storeModel.Container.EntitySets)
            {
                var columns = set.ElementType.Properties.Select(p => $"\"{p.Name}\" {p.TypeName}{(p.Nullable ? "" : " NOT NULL")}");
                var key = string.Join(", ", set.ElementType.KeyMembers.Select(k => $"\"{k.Name}\""));
                context.Database.ExecuteSqlCommand($"CREATE TABLE \"{set.Table}\" ({string.Join(", ", columns)}, PRIMARY KEY ({key}))");
            }
        }
    }
}
