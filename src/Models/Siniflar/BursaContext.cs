/*
 * Entity Framework context over the connection string named BursaContext, exposing six tables;
 * SqliteYapilandirma supplies its SQLite provider and turns off its database initializer, so the
 * tables come only from schema.sql.
 */
namespace Sehir_Tanitim.Models.Siniflar
{
    using System.Data.Entity;
    using Models;

    public class BursaContext : DbContext
    {
        public BursaContext() : base("name=BursaContext") { }

        public DbSet<Slider> Sliders { get; set; }
        public DbSet<Introduction> Introductions { get; set; }
        public DbSet<Population> Populations { get; set; }
        public DbSet<District> Districts { get; set; }
        public DbSet<TouristPlace> TouristPlaces { get; set; }
        public DbSet<Member> Members { get; set; }
    }
}
