/*
 * Provides the per-test database reset and a fake HTTP context with an in-memory session. Tests
 * run one at a time because every class deletes and rebuilds the same test.db file, and a parallel
 * constructor could wipe another test's data.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Sehir_Tanitim.Tests
{
    using System;
    using System.IO;
    using System.Web;
    using System.Collections.Generic;
    using Models.Siniflar;

    // Her test sınıfı, schema.sql'den yeni kurulmuş boş bir veritabanıyla başlar.
    public abstract class VeritabaniTesti
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test method, so this reset runs before
        /// every test, not once per class.
        /// </summary>
        protected VeritabaniTesti()
        {
            // File.Delete does not throw when the file is absent, so the very first run needs no
            // existing database.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.db"));
            using (var db = new BursaContext())
            {
                db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
            }
        }
    }

    public class SahteOturum : HttpSessionStateBase
    {
        private readonly Dictionary<string, object> degerler = new Dictionary<string, object>();
        public bool Kapatildi;

        public override object this[string name]
        {
            // A missing key reads as null, as with a real session; the member filter and the
            // failed-login test rely on this.
            get => degerler.TryGetValue(name, out var d) ? d : null;
            set => degerler[name] = value;
        }

        /// <summary>
        /// Only records the call; the stored values stay readable afterwards.
        /// </summary>
        public override void Abandon() => Kapatildi = true;
    }

    public class SahteBaglam : HttpContextBase
    {
        /// <summary>
        /// The same instance is returned as Session, so tests can assert on the typed fake
        /// directly.
        /// </summary>
        public readonly SahteOturum Oturum = new SahteOturum();
        public override HttpSessionStateBase Session => Oturum;
    }
}
