/*
 * Drives the SQLite-backed NHibernate cache provider through its sync, async and batch calls, each
 * test on its own GUID-named cache directory. Tests build a region through the provider, use it,
 * then dispose the provider. Some then count open file descriptors under the directory to show
 * that disposal released the database file. Others point two providers at one directory to show
 * that values persist in the file and are seen by a second reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NHibernate.Cache;
using SQLiteCache;
using Xunit;

namespace Tests.SQLiteCache
{
    public class SQLiteCacheProviderTests
    {
        /// <summary>
        /// Five keys with matching values, more than both the batch size and the region size
        /// configured below.
        /// </summary>
        private static readonly object[] Keys = { "k0", "k1", "k2", "k3", "k4" };
        private static readonly object[] Values = { "v0", "v1", "v2", "v3", "v4" };

        private static Dictionary<string, string> Properties(string cacheDir = null)
        {
            // Batch size 2 and region size 3 are kept small so the five-key arrays cross both
            // limits. A caller-given directory replaces the fresh temp one.
            return new Dictionary<string, string>
            {
                ["SQLiteCacheDir"] = cacheDir ?? Path.Combine(Path.GetTempPath(), "SQLiteCacheTests", Guid.NewGuid().ToString("N")),
                ["SQLiteCacheBatchSize"] = "2",
                ["SQLiteCacheRegionSize"] = "3",
            };
        }

        private static CacheBase BuildCache(SQLiteCacheProvider provider, Dictionary<string, string> properties)
        {
            // The cast exposes CacheBase's many-key and async members used by the tests.
            return (CacheBase)provider.BuildCache("region", properties);
        }

        /// <summary>
        /// Linux-only. Reads where a /proc/self/fd link points and returns the byte count written,
        /// which is not NUL-terminated, or -1 on failure.
        /// </summary>
        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static int OpenFilesUnder(string dir)
        {
            var buffer = new byte[4096];
            // Each entry in /proc/self/fd is one open descriptor of this process. Only those whose
            // target path starts with dir are counted, and targets over 4096 bytes are cut short.
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                int length = readlink(fd, buffer, buffer.Length);
                return length > 0 && Encoding.UTF8.GetString(buffer, 0, length).StartsWith(dir);
            });
        }

        [Fact]
        public void PutGetRemoveAndClear()
        {
            var properties = Properties();
            using (var provider = new SQLiteCacheProvider())
            {
                var cache = BuildCache(provider, properties);
                cache.Put("k1", "v1");
                cache.Put("k2", "v2");
                Assert.Equal("v1", cache.Get("k1"));

                cache.Remove("k1");
                Assert.Null(cache.Get("k1"));
                Assert.Equal("v2", cache.Get("k2"));

                // Clear drops k2, and the region stays usable for later puts.
                cache.Clear();
                Assert.Null(cache.Get("k2"));
                cache.PutMany(new object[] { "k3" }, new object[] { "v3" });
                // GetMany returns values in key order, with null for a key never stored.
                Assert.Equal(new object[] { "v3", null }, cache.GetMany(new object[] { "k3", "k4" }));
            }
            // This runs after the using block, so zero means disposing the provider closed every
            // handle on the cache file.
            Assert.Equal(0, OpenFilesUnder(properties["SQLiteCacheDir"]));
        }

        [Fact]
        public void ManyKeysInBatchesComeBackFromTheFile()
        {
            using (var provider = new SQLiteCacheProvider())
            {
                var cache = BuildCache(provider, Properties());
                cache.PutMany(Keys, Values);
                cache.Put("flush", "the in-memory map is full, so this put empties it first");

                // The extra missing key must come back as null after the five stored ones.
                var values = cache.GetMany(Keys.Concat(new object[] { "missing" }).ToArray());
                Assert.Equal(Values.Concat(new object[] { null }), values);
            }
        }

        [Fact]
        public async Task AsyncVariants()
        {
            var properties = Properties();
            using (var provider = new SQLiteCacheProvider())
            {
                var cache = BuildCache(provider, properties);
                await cache.PutManyAsync(Keys, Values, CancellationToken.None);
                await cache.PutAsync("flush", "empties the in-memory map", CancellationToken.None);

                var values = await cache.GetManyAsync(Keys.Concat(new object[] { "missing" }).ToArray(), CancellationToken.None);
                Assert.Equal(Values.Concat(new object[] { null }), values);

                // Removing one key leaves its neighbors readable.
                await cache.RemoveAsync("k0", CancellationToken.None);
                Assert.Null(await cache.GetAsync("k0", CancellationToken.None));
                Assert.Equal("v1", await cache.GetAsync("k1", CancellationToken.None));
            }
            Assert.Equal(0, OpenFilesUnder(properties["SQLiteCacheDir"]));
        }

        [Fact]
        public void SessionsOnManyThreadsGetTheirOwnValues()
        {
            using (var provider = new SQLiteCacheProvider())
            {
                var cache = BuildCache(provider, Properties());
                // Four parallel bodies each write and read 500 keys prefixed with their index. No
                // key is shared, so each read must return its own write.
                Parallel.For(0, 4, thread =>
                {
                    for (int i = 0; i < 500; i++)
                    {
                        string key = thread + ":" + i;
                        cache.Put(key, key);
                        Assert.Equal(key, cache.Get(key));
                    }
                });
            }
        }

        [Fact]
        public void NewProviderReadsTheSameFileAndDisposedOneRefuses()
        {
            var properties = Properties();
            var first = new SQLiteCacheProvider();
            BuildCache(first, properties).Put("k", "v");
            // Once the provider is disposed, building a region must throw ObjectDisposedException.
            first.Dispose();
            Assert.Throws<ObjectDisposedException>(() => first.BuildCache("region", properties));

            using (var second = new SQLiteCacheProvider())
            {
                // A second provider on the same directory reads the value the first one wrote, so
                // the put reached the file.
                Assert.Equal("v", BuildCache(second, properties).Get("k"));
            }
        }

        [Fact]
        public async Task AnExpiredEntryInMemoryIsReadAgainFromTheFile()
        {
            var properties = Properties();
            // Sets the default expiration to 1. The sleeps below are timed against it.
            properties["cache.default_expiration"] = "1";
            using (var reader = new SQLiteCacheProvider())
            using (var writer = new SQLiteCacheProvider())
            {
                var cache = BuildCache(reader, properties);
                // These first lookups miss because nothing has been written yet.
                Assert.Null(cache.Get("k1"));
                Assert.Null(await cache.GetAsync("k2", CancellationToken.None));

                Thread.Sleep(600);
                BuildCache(writer, properties).PutMany(new object[] { "k1", "k2" }, new object[] { "v1", "v2" });
                // The two 600 ms sleeps put the next reads 1.2 s after the misses but only 0.6 s
                // after the write. Anything held in memory from the misses has expired, so the
                // reader must go back to the file.
                Thread.Sleep(600);

                Assert.Equal("v1", cache.Get("k1"));
                Assert.Equal("v2", await cache.GetAsync("k2", CancellationToken.None));
            }
        }

        [Fact]
        public void CacheDirIsAbsoluteOrUnderLocalApplicationData()
        {
            string absolute = Path.Combine(Path.GetTempPath(), "SQLiteCacheTests", Guid.NewGuid().ToString("N"));
            using (var provider = new SQLiteCacheProvider())
            {
                BuildCache(provider, Properties(absolute));
            }
            // An absolute directory is used as given and receives exactly one .sqlite file.
            Assert.Single(Directory.GetFiles(absolute, "*.sqlite"));

            string relative = "SQLiteCacheTests-" + Guid.NewGuid().ToString("N");
            // A relative directory is resolved under the local application data folder.
            string underAppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), relative);
            try
            {
                using (var provider = new SQLiteCacheProvider())
                {
                    BuildCache(provider, Properties(relative));
                }
                Assert.Single(Directory.GetFiles(underAppData, "*.sqlite"));
            }
            finally
            {
                // The recursive delete removes the directory created under application data even
                // when an assertion fails.
                Directory.Delete(underAppData, true);
            }
        }
    }
}
