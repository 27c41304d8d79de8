/*
 * Builds an NHibernate session factory over a SQLite database file in a fresh temporary folder,
 * with a second-level cache whose files live beside it, and then uses it. Main first stores two
 * Language rows in one transaction, then loads the first row twice, each time in its own session.
 * Because a session's first-level cache dies with the session, the second load can only skip the
 * database by way of the second-level cache. The statistics printed at the end show whether it
 * did.
 */
using System;
using System.Globalization;
using System.IO;
using LocationSpecies.Domain;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;

namespace LocationSpeciesExample
{
    // The host's part: NHibernate on a SQLite file, with SQLiteCache as its second-level cache,
    // mapping the domain's Language as a read-write cached class.
    public static class Program
    {
        /// <summary>
        /// Sets up the database, the cache and the mapping, then creates the schema before building
        /// the factory, so sessions start on existing tables.
        /// </summary>
        public static ISessionFactory BuildSessionFactory(string folder)
        {
            var configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
            {
                db.Dialect<SQLiteDialect>();
                db.Driver<SQLite20Driver>();
                db.ConnectionString = "Data Source=" + Path.Combine(folder, "landscape.db");
            });
            configuration.Cache(cache =>
            {
                cache.Provider<SQLiteCache.SQLiteCacheProvider>();
                // Only entity caching is in play here, since queries are never cached.
                cache.UseQueryCache = false;
            });
            configuration.SetProperty(NHibernate.Cfg.Environment.UseSecondLevelCache, "true");
            // Statistics must be on, or the cache counts that Main prints stay at zero.
            configuration.SetProperty(NHibernate.Cfg.Environment.GenerateStatistics, "true");
            configuration.SetProperty("SQLiteCacheDir", Path.Combine(folder, "cache"));
            configuration.AddResource("LocationSpeciesExample.Language.hbm.xml", typeof(Program).Assembly);

            // The second argument runs the schema script against the database, and the first keeps
            // it off standard output.
            new SchemaExport(configuration).Create(false, true);
            return configuration.BuildSessionFactory();
        }

        private static void Main()
        {
            // The GUID in "N" format gives a new folder name on every run, so no database or cache
            // files carry over from earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), "LocationSpeciesExample-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            using (var factory = BuildSessionFactory(folder))
            {
                int id;
                using (var session = factory.OpenSession())
                using (var transaction = session.BeginTransaction())
                {
                    // The cast needs the mapped identifier to be an int; this id is reused by both
                    // reads below.
                    id = (int)session.Save(new Language { Name = "English", Culture = CultureInfo.GetCultureInfo("en-US") });
                    session.Save(new Language { Name = "Français", Culture = CultureInfo.GetCultureInfo("fr-FR") });
                    transaction.Commit();
                }

                for (int i = 0; i < 2; i++)
                {
                    // A new session per pass means the first-level cache is empty each time.
                    using (var session = factory.OpenSession())
                    {
                        var language = session.Get<Language>(id);
                        Console.WriteLine("{0}: {1}", language.Name, language.Culture.Name);
                    }
                }

                var statistics = factory.Statistics;
                Console.WriteLine("second-level cache puts: {0}, hits: {1}, misses: {2}",
                    statistics.SecondLevelCachePutCount, statistics.SecondLevelCacheHitCount, statistics.SecondLevelCacheMissCount);
            }
        }
    }
}
