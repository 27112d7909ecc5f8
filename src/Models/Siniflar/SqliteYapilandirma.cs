namespace Sehir_Tanitim.Models.Siniflar
{
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Data.SQLite.EF6;

    // EF6 on SQLite under Mono: the tables come from App_Data/schema.sql, and the netstandard
    // SQLiteConnection names no DbProviderFactory, so the factory is given here.
    public class SqliteYapilandirma : DbConfiguration, IDbProviderFactoryResolver
    {
        public SqliteYapilandirma()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(this);
            SetDatabaseInitializer<BursaContext>(null);
        }

        public DbProviderFactory ResolveProviderFactory(DbConnection connection) =>
            connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
    }
}
