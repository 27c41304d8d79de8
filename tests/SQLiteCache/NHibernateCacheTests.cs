/*
 * Checks that a Language's culture is stored by its name and comes back through NHibernate's
 * second-level cache, using the session factory the example program builds over a fresh temp
 * folder. Statistics are cleared before each measured session, so the hit, miss and statement
 * counts cover only that session.
 */
using System;
using System.Globalization;
using System.IO;
using LocationSpecies.Domain;
using LocationSpeciesExample;
using Xunit;

namespace Tests.SQLiteCache
{
    public class NHibernateCacheTests
    {
        [Fact]
        public void LanguageKeepsItsCultureAndIsServedFromTheCache()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SQLiteCacheTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (var factory = Program.BuildSessionFactory(folder))
            {
                int french, none;
                using (var session = factory.OpenSession())
                using (var transaction = session.BeginTransaction())
                {
                    french = (int)session.Save(new Language { Name = "French", Culture = CultureInfo.GetCultureInfo("fr-FR") });
                    none = (int)session.Save(new Language { Name = "None" });
                    transaction.Commit();
                }

                using (var session = factory.OpenSession())
                {
                    // The raw query bypasses the mapping and shows that fr-FR is stored as text
                    // and a missing culture as NULL.
                    var stored = session.CreateSQLQuery("SELECT Culture FROM Languages ORDER BY Id").List<object>();
                    Assert.Equal(new object[] { "fr-FR", null }, stored);
                    Assert.Null(session.Get<Language>(none).Culture);
                    // This load puts the French row into the second-level cache for the next
                    // session.
                    session.Get<Language>(french);
                }

                var statistics = factory.Statistics;
                statistics.Clear();
                using (var session = factory.OpenSession())
                {
                    Assert.Equal(CultureInfo.GetCultureInfo("fr-FR"), session.Get<Language>(french).Culture);
                }
                // One cache hit and no prepared statement show that the entity, culture included,
                // came from the cache.
                Assert.Equal(1, statistics.SecondLevelCacheHitCount);
                Assert.Equal(0, statistics.PrepareStatementCount);

                // After eviction the same Get misses the cache and runs exactly one statement, yet
                // name and culture still round-trip from the database.
                factory.EvictEntity(typeof(Language).FullName, french);
                statistics.Clear();
                using (var session = factory.OpenSession())
                {
                    var language = session.Get<Language>(french);
                    Assert.Equal("French", language.Name);
                    Assert.Equal(CultureInfo.GetCultureInfo("fr-FR"), language.Culture);
                }
                Assert.Equal(0, statistics.SecondLevelCacheHitCount);
                Assert.Equal(1, statistics.SecondLevelCacheMissCount);
                Assert.Equal(1, statistics.PrepareStatementCount);
            }
        }
    }
}
