using NHibernate;
using NHibernate.Cache;
using NHibernate.Engine;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace SQLiteCache
{
	/// <summary>
	/// Local storage cache provider for NHibernate.
	/// </summary>
	/// <seealso cref="NHibernate.Cache.ICacheProvider" />
	/// <seealso cref="System.IDisposable" />
	public class SQLiteCacheProvider : ICacheProvider, IDisposable
	{
		/// <summary>
		/// Keeps one SQLite file and connection per provider and one SQLiteCache per region name,
		/// all sharing that connection.
		/// </summary>
		private static readonly INHibernateLogger _log = NHibernateLogger.For(typeof(SQLiteCacheProvider));

		private bool _started = false;
		private string _cacheDir;
		private SQLiteConnection _db;
		private Dictionary<string, SQLiteCache> _caches;
		private bool _disposed = false;
		
		/// <summary>
		/// Finalizes an instance of the <see cref="SQLiteCacheProvider"/> class.
		/// </summary>
		~SQLiteCacheProvider()
		{
			Dispose(false);
		}

		/// <summary>
		/// Builds a new cache region with the given name and configuration properties
		/// </summary>
		/// <param name="regionName">The cache region name</param>
		/// <param name="properties">Configuration properties</param>
		/// <returns>
		/// A new SQLite cache region instance
		/// </returns>
		public ICache BuildCache(string regionName, IDictionary<string, string> properties)
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);

			// The first call's properties pick the directory and file. Properties passed with
			// later regions only affect that region's settings.
			if (!_started)
				Start(properties);

			// Asking for the same region name again returns the existing instance, so each region
			// has one wrapper per provider.
			if (!_caches.TryGetValue(regionName, out var cache))
			{
				cache = new SQLiteCache(_db, regionName, properties);
				_caches[regionName] = cache;
			}

			return cache;
		}

		/// <summary>
		/// Retrieves the next timestamp value
		/// </summary>
		/// <returns>Next timestamp value</returns>
		public long NextTimestamp() => Timestamper.Next();

		/// <summary>
		/// Retrieves the entry point assembly for the currently excuting application
		/// </summary>
		/// <returns>Entry point assembly</returns>
		private Assembly GetEntryAssembly()
		{
			if (Assembly.GetEntryAssembly() == null)
			{
				var host = HttpContext.Current?.ApplicationInstance;
				if (host != null)
				{
					var type = host.GetType();
					// Under ASP.NET hosting there is no entry assembly. The global.asax class is
					// compiled into the "ASP" namespace, so walking up its base types reaches the
					// application's own class and assembly.
					while (type != null && type.Namespace == "ASP")
						type = type.BaseType;
					return type?.Assembly;
				}
			}
			return Assembly.GetEntryAssembly();
		}

		/// <summary>
		/// Set up the provider based on the current configuration.
		/// </summary>
		public void Start(IDictionary<string, string> properties)
		{
			if (!_started && !_disposed)
			{
				_cacheDir = GetCacheDir(properties);
				
				var entry_assembly = GetEntryAssembly()?.Location;
				var name_parts = new List<string>();
				if (entry_assembly != null)
				{
					var file_version = FileVersionInfo.GetVersionInfo(entry_assembly);
					name_parts.Add(Path.GetFileNameWithoutExtension(entry_assembly));
					name_parts.Add(file_version.FileVersion);
				}
				else
				{
					name_parts.Add(AppDomain.CurrentDomain.SetupInformation.ApplicationName);
				}

				properties.TryGetValue("session_factory_name", out var session_factory_name);
				if (!string.IsNullOrEmpty(session_factory_name))
					name_parts.Add(session_factory_name);

				var file_name = string.Join("_", name_parts) + ".sqlite";
				var file_path = Path.Combine(_cacheDir, file_name);
				if (!File.Exists(file_path))
				{
					SQLiteConnection.CreateFile(file_path);
				}

				var con_str = new SQLiteConnectionStringBuilder();
				con_str.DataSource = file_path;
				
				_caches = new Dictionary<string, SQLiteCache>();
				_db = new SQLiteConnection(con_str.ToString());
				_db.Open();

				_started = true;
			}
		}

		/// <summary>
		/// Configured cache storage directory
		/// </summary>
		/// <returns>cache directory path</returns>
		private static string GetCacheDir(IDictionary<string, string> properties)
		{
			var cacheDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			if (properties != null && properties.ContainsKey("SQLiteCacheDir"))
			{
				var configCacheDir = properties["SQLiteCacheDir"];
				// A relative SQLiteCacheDir is placed under the local application data folder.
				// Without the setting, the folder is "SQLiteCache" there.
				if (Path.IsPathRooted(configCacheDir))
				{
					cacheDir = configCacheDir;
				}
				else
				{
					cacheDir = Path.Combine(cacheDir, configCacheDir);
				}
			}
			else
			{
				cacheDir = Path.Combine(cacheDir, "SQLiteCache");
			}

			if (!Directory.Exists(cacheDir))
			{
				_log.Debug("Initialized cache directory: {0}", cacheDir);
				Directory.CreateDirectory(cacheDir);
			}

			return cacheDir;
		}

		/// <summary>
		/// Stops this instance.
		/// </summary>
		public void Stop()
		{
			Dispose();
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			if (_disposed)
				return;

			// Regions share _db but never close it, so they are disposed first and the connection
			// is closed afterwards. On the finalizer path managed objects are left alone and only
			// the flag is set.
			if (disposing && _started)
			{
				foreach (var cache in _caches.Values)
				{
					cache.Dispose();
				}
				_caches.Clear();
				_caches = null;
				if (_db.State == ConnectionState.Open)
					_db.Close();

				_db.Dispose();
			}

			_disposed = true;
		}
	}

	/// <summary>
	/// Db cache storing serialized values in a SQLite table per region instead of keeping direct references to objects.
	/// </summary>
	internal class SQLiteCache : CacheBase, IDisposable
	{
		/// <summary>
		/// Each region keeps a table keyed by hashed cache key, with an in-memory map of recent
		/// reads, writes and misses in front of it.
		/// </summary>
		private readonly static HashAlgorithm _hash = SHA512.Create();
		private readonly static DateTime _epoch = new DateTime(1970, 1, 1);
		private readonly static BinaryFormatter _formatter = new BinaryFormatter();

		private string _region;
		private string _tableName;
		private SQLiteConnection _db;
		private IDictionary<string, string> _props;
		private TimeSpan _expiration;
		private IDictionary<string, CacheEntry> _cache;
		private bool _disposed = false;
		private long _regionSize;
		private int _batchSize;

		/// <summary>
		/// Initializes a new instance of the <see cref="SQLiteCache"/> class.
		/// </summary>
		/// <param name="region">Cache region name</param>
		/// <param name="properties">Configuration properties</param>
		public SQLiteCache(SQLiteConnection db, string region, IDictionary<string, string> properties)
		{
			_db = db;
			_region = region;
			// Region names sit inside [ ] quoting, so each ] is doubled to keep it part of the
			// name; "a]b" becomes the table [a]]b].
			_tableName = region?.Replace("]", "]]");
			_props = properties;

			// Missing or non-numeric settings fall back to a 300-second expiration, 100 memory
			// entries before clearing, and 100 keys per batch.
			if (!_props.ContainsKey("cache.default_expiration") || !long.TryParse(_props["cache.default_expiration"], out var expiration))
				expiration = 5 * 60; //5min

			if (!_props.ContainsKey("SQLiteCacheRegionSize") || !long.TryParse(_props["SQLiteCacheRegionSize"], out _regionSize))
				_regionSize = 100;

			if (!_props.ContainsKey("SQLiteCacheBatchSize") || !int.TryParse(_props["SQLiteCacheBatchSize"], out _batchSize))
				_batchSize = 100;

			// The setting is in seconds. 300 seconds becomes 3,000,000,000 ticks, the same
			// 100-nanosecond unit FileTime uses, so it can be subtracted before converting the
			// cutoff to a file time.
			_expiration = new TimeSpan(expiration * TimeSpan.TicksPerSecond);
			_cache = new ConcurrentDictionary<string, CacheEntry>();

			CreateRegionTable();
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public override void Clear()
		{
			using var cmd = _db.CreateCommand();
			cmd.CommandText = String.Format(@"
                DELETE FROM [{0}];
            ", _tableName);
			try
			{
				// Memory is cleared only after the DELETE succeeds, so a failed DELETE leaves both
				// stores unchanged.
				cmd.ExecuteNonQuery();
				_cache.Clear();
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		/// <summary>
		/// Destroys this instance.
		/// </summary>
		public override void Destroy()
		{
		}

		/// <summary>
		/// Gets the data from the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		public override object Get(object key)
		{
			var k = GetKey(key.ToString());
			return InternalGet(k);
		}

		/// <summary>
		/// Gets the specified key asynchronously.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public override Task<object> GetAsync(object key, CancellationToken cancellationToken)
		{
			var k = GetKey(key.ToString());
			return InternalGetAsync(k, cancellationToken);
		}

		/// <summary>
		/// Gets the many.
		/// </summary>
		/// <param name="keys">The keys.</param>
		/// <returns></returns>
		public override object[] GetMany(object[] keys)
		{
			var hashed_keys = new string[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				var key = keys[i];
				hashed_keys[i] = GetKey(key.ToString());
			}
			return InternalGet(hashed_keys);
		}

		/// <summary>
		/// Gets the many asynchronous.
		/// </summary>
		/// <param name="keys">The keys.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public override Task<object[]> GetManyAsync(object[] keys, CancellationToken cancellationToken)
		{
			var hashed_keys = new string[keys.Length];
			for (int i = 0; i < keys.Length; i++)
			{
				var key = keys[i];
				hashed_keys[i] = GetKey(key.ToString());
				// Cancellation during hashing returns a canceled task instead of throwing.
				if (cancellationToken.IsCancellationRequested)
					return Task.FromCanceled<object[]>(cancellationToken);
			}
			return InternalGetAsync(hashed_keys, cancellationToken);
		}

		private async Task<object[]> InternalGetAsync(string[] keys, CancellationToken cancellationToken)
		{
			var values = new object[keys.Length];
			// A memory entry or row counts as fresh when its timestamp is at or after this cutoff.
			// With the default 300 seconds, an entry written 4 minutes ago is served and one
			// written 6 minutes ago is reloaded. ToFileTime converts to UTC, so writes and reads
			// compare on one scale.
			var expiration = DateTime.Now.Subtract(_expiration).ToFileTime();
			// Maps each hashed key to its slot in the result. A key requested twice keeps only its
			// last index, so only that slot is filled from a database row.
			var stale_entries = new Dictionary<string, int>();

			for (int i = 0; i < keys.Length; i++)
			{
				var key = keys[i];
				if (_cache.TryGetValue(key, out var entry))
				{
					if (entry.Expiration >= expiration)
					{
						var cachedValue = entry.Value;
						if (cachedValue != null)
						{
							using (var ms = new MemoryStream(cachedValue))
							{
								values[i] = _formatter.Deserialize(ms);
							}
						}
					}
					else
					{
						_cache.Remove(key);
						stale_entries[key] = i;
					}
				}
				else
				{
					stale_entries[key] = i;
				}

				cancellationToken.ThrowIfCancellationRequested();
			}

			if (stale_entries.Count > 0)
			{
				var stale_keys = stale_entries.Keys.ToList();
				// Keys are queried in groups of _batchSize. For example, 250 stale keys with the
				// default of 100 run three queries of 100, 100 and 50 keys.
				for (int i = 0; i < stale_keys.Count;)
				{
					var batch = new List<string>(_batchSize);
					for (int j = 0; j < _batchSize && i < stale_keys.Count; j++)
					{
						batch.Add(stale_keys[i++]);
					}
					using var cmd = BuildGetCommand(batch, expiration);

					try
					{
						using (var reader = await cmd.ExecuteReaderAsync(cancellationToken))
						{
							while (await reader.ReadAsync(cancellationToken))
							{
								var key = reader["key"] as string;
								var value = reader["value"] as byte[];
								var timestamp = Convert.ToInt64(reader["timestamp"]);
								// Every returned key was part of a queried batch, so it is present
								// here. Removing it leaves only the misses for the step below.
								var index = stale_entries[key];

								_cache[key] = new CacheEntry(value, timestamp);
								values[index] = UnserializeValue(value);

								stale_entries.Remove(key);
							}
						}
					}
					catch (SQLiteException ex)
					{
						throw new NHibernate.Cache.CacheException(ex);
					}
				}

				// Keys still left after all batches had no fresh row. Recording them as null
				// entries stamped now makes later reads return null from memory until the window
				// elapses.
				var missTimestamp = DateTime.Now.ToFileTime();
				foreach (var key in stale_entries.Keys)
				{
					_cache[key] = new CacheEntry(null, missTimestamp);
					cancellationToken.ThrowIfCancellationRequested();
				}
			}

			return values;
		}

		private object[] InternalGet(string[] keys)
		{
			var values = new object[keys.Length];
			
			var expiration = DateTime.Now.Subtract(_expiration).ToFileTime();
			var stale_entries = new Dictionary<string, int>();

			for (int i = 0; i < keys.Length; i++)
			{
				var key = keys[i];
				if (_cache.TryGetValue(key, out var entry))
				{
					if (entry.Expiration >= expiration)
					{
						values[i] = UnserializeValue(entry.Value);
					}
					else
					{
						_cache.Remove(key);
						stale_entries[key] = i;
					}
				}
				else
				{
					stale_entries[key] = i;
				}
			}

			if (stale_entries.Count > 0)
			{
				var stale_keys = stale_entries.Keys.ToList();
				for (int i = 0; i < stale_keys.Count;)
				{
					var batch = new List<string>(_batchSize);
					for (int j = 0; j < _batchSize && i < stale_keys.Count; j++)
					{
						batch.Add(stale_keys[i++]);
					}
					using var cmd = BuildGetCommand(batch, expiration);

					try
					{
						using (var reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								var key = reader["key"] as string;
								var value = reader["value"] as byte[];
								var timestamp = Convert.ToInt64(reader["timestamp"]);
								var index = stale_entries[key];

								_cache[key] = new CacheEntry(value, timestamp);
								values[index] = UnserializeValue(value);

								stale_entries.Remove(key);
							}
						}
					}
					catch (SQLiteException ex)
					{
						throw new NHibernate.Cache.CacheException(ex);
					}
				}

				var missTimestamp = DateTime.Now.ToFileTime();
				foreach (var key in stale_entries.Keys)
				{
					_cache[key] = new CacheEntry(null, missTimestamp);
				}
			}

			return values;
		}

		private object InternalGet(string key)
		{
			byte[] value = null;
			
			var expiration = DateTime.Now.Subtract(_expiration).ToFileTime();

			// A fresh memory entry with a null Value is a cached miss and returns null without a
			// query.
			if (_cache.TryGetValue(key, out var entry) && entry.Expiration >= expiration)
			{
				value = entry.Value;
			}
			else
			{
				using var cmd = BuildGetCommand(key, expiration);

				try
				{
					using (var reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							value = reader["value"] as byte[];
							var timestamp = Convert.ToInt64(reader["timestamp"]);
							_cache[key] = new CacheEntry(value, timestamp);
						}
						else
						{
							// No fresh row exists, so the miss is remembered with the current
							// time.
							_cache[key] = new CacheEntry(value, DateTime.Now.ToFileTime());
						}
					}
				}
				catch (SQLiteException ex)
				{
					throw new NHibernate.Cache.CacheException(ex);
				}
			}
			
			return UnserializeValue(value);
		}

		private async Task<object> InternalGetAsync(string key, CancellationToken cancellationToken)
		{
			byte[] value = null;

			var expiration = DateTime.Now.Subtract(_expiration).ToFileTime();

			if (_cache.TryGetValue(key, out var entry) && entry.Expiration >= expiration)
			{
				value = entry.Value;
			}
			else
			{
				using var cmd = BuildGetCommand(key, expiration);

				try
				{
					using (var reader = await cmd.ExecuteReaderAsync(cancellationToken))
					{
						if (await reader.ReadAsync(cancellationToken))
						{
							value = reader["value"] as byte[];
							var timestamp = Convert.ToInt64(reader["timestamp"]);
							_cache[key] = new CacheEntry(value, timestamp);
						}
						else
						{
							_cache[key] = new CacheEntry(value, DateTime.Now.ToFileTime());
						}
					}
				}
				catch (SQLiteException ex)
				{
					throw new NHibernate.Cache.CacheException(ex);
				}
			}

			return UnserializeValue(value);
		}

		private DbCommand BuildGetCommand(List<string> stale_keys, long expiration)
		{
			var cmd = _db.CreateCommand();
			var i = 0;
			// Callers always pass a non-empty batch. Parameters are named @k0, @k1 and so on, in
			// list order.
			var sb = new StringBuilder("Select [key], [value], [timestamp] From [" + _tableName + "] Where [timestamp] >= @timestamp AND [key] in (");
			var pExpiration = cmd.CreateParameter();
			pExpiration.ParameterName = "@timestamp";
			pExpiration.Value = expiration;
			pExpiration.DbType = DbType.VarNumeric;
			cmd.Parameters.Add(pExpiration);
			foreach (var k in stale_keys)
			{
				var pK = cmd.CreateParameter();
				pK.ParameterName = String.Format("@k{0}", i);
				pK.Value = k;
				pK.DbType = DbType.String;
				cmd.Parameters.Add(pK);
				sb.Append(pK.ParameterName);
				if (++i < stale_keys.Count)
				{
					sb.Append(", ");
				}
			}
			sb.Append(");");
			cmd.CommandText = sb.ToString();

			return cmd;
		}

		private DbCommand BuildGetCommand(string key, long expiration)
		{
			var cmd = _db.CreateCommand();
			var query = string.Format("SELECT [value], [timestamp] FROM [{0}] WHERE [key] = @key AND [timestamp] >= @timestamp;", _tableName);
			var pKey = cmd.CreateParameter();
			pKey.ParameterName = "@key";
			pKey.Value = key;
			pKey.DbType = DbType.String;
			var pExpiration = cmd.CreateParameter();
			pExpiration.ParameterName = "@timestamp";
			pExpiration.Value = expiration;
			pExpiration.DbType = DbType.VarNumeric;
			cmd.CommandText = query;
			cmd.Parameters.Add(pKey);
			cmd.Parameters.Add(pExpiration);

			return cmd;
		}

		/// <summary>
		/// Gets a reentrant lock (not implemented yet)
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		public override object Lock(object key)
		{
			return null;
		}

		/// <summary>
		/// Gets next cache timestamp
		/// </summary>
		/// <returns></returns>
		public override long NextTimestamp()
		{
			return Timestamper.Next();
		}

		/// <summary>
		/// Puts a value in the cache.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		public override void Put(object key, object value)
		{
			// Clearing the whole memory map once it reaches _regionSize (default 100) bounds
			// memory use. Rows stay in the table and are reloaded by the next read.
			if (_cache.Count >= _regionSize)
			{
				Flush();
			}

			var k = GetKey(key.ToString());
			var serializedValue = SerializeValue(value);
			var timestamp = DateTime.Now.ToFileTime();
			var entry = new CacheEntry(serializedValue, timestamp);

			_cache[k] = entry;

			using var cmd = BuildPutCommand(k, entry);

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		/// <summary>
		/// Serializes the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		private byte[] SerializeValue(object value)
		{
			if (value == null)
				return null;

			using (var ms = new MemoryStream())
			{
				_formatter.Serialize(ms, value);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Unserializes the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		private object UnserializeValue(byte[] value)
		{
			if (value == null)
				return null;

			using (var ms = new MemoryStream(value))
			{
				return _formatter.Deserialize(ms);
			}
		}

		/// <summary>
		/// Puts the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public override Task PutAsync(object key, object value, CancellationToken cancellationToken)
		{
			if (_cache.Count >= _regionSize)
			{
				Flush();
			}

			var k = GetKey(key.ToString());
			var serializedValue = SerializeValue(value);
			var timestamp = DateTime.Now.ToFileTime();
			var entry = new CacheEntry(serializedValue, timestamp);

			_cache[k] = entry;

			using var cmd = BuildPutCommand(k, entry);
				
			try
			{
				return cmd.ExecuteNonQueryAsync(cancellationToken);
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		/// <summary>
		/// Puts the many.
		/// </summary>
		/// <param name="keys">The keys.</param>
		/// <param name="values">The values.</param>
		public override void PutMany(object[] keys, object[] values)
		{
			if (_cache.Count >= _regionSize)
			{
				Flush();
			}

			// All entries from one call share a single write time, so they expire together.
			var timestamp = DateTime.Now.ToFileTime();
			
			for (int i = 0; i < keys.Length; i += _batchSize)
			{
				// Entries are keyed by hash, so a key repeated within one batch is written once,
				// with the value from its later position.
				var entries = new Dictionary<string, CacheEntry>();
				for (int j = 0; j < _batchSize && i + j < keys.Length; j++)
				{
					var key = keys[i + j];
					var value = values[i + j];
					var hashedKey = GetKey(key.ToString());
					var entry = new CacheEntry(SerializeValue(value), timestamp);

					_cache[hashedKey] = entry;
					entries[hashedKey] = entry;
				}

				using var cmd = BuildPutCommand(entries);

				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (SQLiteException ex)
				{
					throw new NHibernate.Cache.CacheException(ex);
				}
			}
		}

		/// <summary>
		/// Puts the many asynchronous.
		/// </summary>
		/// <param name="keys">The keys.</param>
		/// <param name="values">The values.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public override async Task PutManyAsync(object[] keys, object[] values, CancellationToken cancellationToken)
		{
			if (_cache.Count >= _regionSize)
			{
				Flush();
			}

			var timestamp = DateTime.Now.ToFileTime();

			for (int i = 0; i < keys.Length; i += _batchSize)
			{
				var entries = new Dictionary<string, CacheEntry>();
				for (int j = 0; j < _batchSize && i + j < keys.Length; j++)
				{
					var key = keys[i + j];
					var value = values[i + j];
					var hashedKey = GetKey(key.ToString());
					var entry = new CacheEntry(SerializeValue(value), timestamp);

					_cache[hashedKey] = entry;
					entries[hashedKey] = entry;

					cancellationToken.ThrowIfCancellationRequested();
				}

				using var cmd = BuildPutCommand(entries);

				try
				{
					await cmd.ExecuteNonQueryAsync(cancellationToken);
				}
				catch (SQLiteException ex)
				{
					throw new NHibernate.Cache.CacheException(ex);
				}
			}
		}

		/// <summary>
		/// Builds the put command.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="entry">The entry.</param>
		/// <returns></returns>
		private DbCommand BuildPutCommand(string key, CacheEntry entry)
		{
			var cmd = _db.CreateCommand();

			// INSERT OR REPLACE against the primary key overwrites an existing row and refreshes
			// its timestamp.
			cmd.CommandText = String.Format("INSERT OR REPLACE INTO [{0}] (key, value, timestamp) VALUES (@k, @v, @t)", _tableName);

			var pKey = cmd.CreateParameter();
			pKey.ParameterName = "@k";
			pKey.Value = key;
			pKey.DbType = DbType.String;
			var pValue = cmd.CreateParameter();
			pValue.ParameterName = "@v";
			pValue.Value = entry.Value;
			pValue.DbType = DbType.Binary;
			var pTimestamp = cmd.CreateParameter();
			pTimestamp.ParameterName = "@t";
			pTimestamp.Value = entry.Expiration;
			pTimestamp.DbType = DbType.VarNumeric;

			cmd.Parameters.Add(pKey);
			cmd.Parameters.Add(pValue);
			cmd.Parameters.Add(pTimestamp);

			return cmd;
		}
		
		/// <summary>
		/// Builds the put command.
		/// </summary>
		/// <param name="entries">The entries.</param>
		/// <returns></returns>
		private DbCommand BuildPutCommand(Dictionary<string, CacheEntry> entries)
		{
			var cmd = _db.CreateCommand();
			var sb = new StringBuilder();
			// Each row binds three parameters @kN, @vN and @tN, so a batch of 100 binds 300.
			sb.AppendFormat("INSERT OR REPLACE INTO [{0}] (key, value, timestamp) VALUES ", _tableName);

			var i = 0;
			foreach (var entry in entries)
			{
				var v = entry.Value;
				var k = entry.Key;
				var pK = cmd.CreateParameter();
				pK.ParameterName = String.Format("@k{0}", i);
				pK.Value = k;
				pK.DbType = DbType.String;
				var pV = cmd.CreateParameter();
				pV.ParameterName = String.Format("@v{0}", i);
				pV.Value = v.Value;
				pV.DbType = DbType.Binary;
				var pT = cmd.CreateParameter();
				pT.ParameterName = String.Format("@t{0}", i);
				pT.Value = v.Expiration;
				pT.DbType = DbType.VarNumeric;

				if (i > 0)
				{
					sb.Append(",");
				}
				sb.AppendFormat("(@k{0}, @v{0}, @t{0})", i);

				cmd.Parameters.Add(pK);
				cmd.Parameters.Add(pV);
				cmd.Parameters.Add(pT);

				++i;
			}
			cmd.CommandText = sb.ToString();

			return cmd;
		}

		/// <summary>
		/// Flushes the object.
		/// </summary>
		public void Flush()
		{
			// Only the in-memory map is emptied; the table and its rows are left as they are.
			if (_cache.Count == 0)
				return;

			_cache.Clear();
		}

		/// <summary>
		/// Gets the name of the cache region as configured in NH
		/// </summary>
		/// <returns></returns>
		public override string RegionName => _region;

		/// <summary>
		/// Removes the key from the cache.
		/// </summary>
		/// <param name="key">The key.</param>
		public override void Remove(object key)
		{
			var k = GetKey(key.ToString());
			InternalRemove(k);
		}

		/// <summary>
		/// Removes specified key asynchronously.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns></returns>
		public override Task RemoveAsync(object key, CancellationToken cancellationToken)
		{
			var k = GetKey(key.ToString());
			return InternalRemoveAsync(k, cancellationToken);
		}

		private void InternalRemove(string key)
		{
			using var cmd = BuildRemoveCommand(key);
			try
			{
				// The memory entry is dropped only after the row is deleted; a failed DELETE keeps
				// both.
				cmd.ExecuteNonQuery();
				_cache.Remove(key);
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		private async Task InternalRemoveAsync(string key, CancellationToken cancellationToken)
		{
			using var cmd = BuildRemoveCommand(key);
			try
			{
				await cmd.ExecuteNonQueryAsync(cancellationToken);
				_cache.Remove(key);
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		private DbCommand BuildRemoveCommand(string key)
		{
			var cmd = _db.CreateCommand();
			var query = string.Format(@"
                DELETE FROM [{0}]
                WHERE
                    [key] = @key
            ", _tableName);
			var pKey = cmd.CreateParameter();
			pKey.ParameterName = "@key";
			pKey.Value = key;
			pKey.DbType = DbType.String;

			cmd.CommandText = query;
			cmd.Parameters.Add(pKey);

			return cmd;
		}

		/// <summary>
		/// Gets cache timeout (unused).
		/// </summary>
		public override int Timeout => 0;

		/// <summary>
		/// Unlocks the specified key (not implemented yet).
		/// </summary>
		/// <param name="key">The key.</param>
		public void Unlock(object key)
		{
		}

		/// <summary>
		/// Creates the region table.
		/// </summary>
		private void CreateRegionTable()
		{
			using var cmd = _db.CreateCommand();
			// IF NOT EXISTS keeps rows from earlier runs, which are still served while their
			// timestamp falls within the window.
			var query = string.Format(@"
                CREATE TABLE IF NOT EXISTS [{0}] (
                    [key] TEXT,
                    [value] BLOB,
                    [timestamp] INTEGER,
                    PRIMARY KEY ([key])
                ) 
            ", _tableName);
			cmd.CommandText = query;
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (SQLiteException ex)
			{
				throw new NHibernate.Cache.CacheException(ex);
			}
		}

		/// <summary>
		/// Gets key hash for this region.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		private string GetKey(string key)
		{
			// Keys are hashed over the UTF-8 bytes of their ToString text, so any key becomes a
			// fixed 128-character lowercase hex string (64 hash bytes) for the TEXT primary key.
			// Keys with equal text share a row.
			return GetKey(Encoding.UTF8.GetBytes(key));
		}

		/// <summary>
		/// Gets key hash for this region.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		private string GetKey(byte[] key)
		{
			byte[] hash;
			// One static SHA512 instance serves every region, and ComputeHash on a single instance
			// must not run on two threads at once.
			lock (_hash)
				hash = _hash.ComputeHash(key);
			return BytesToHex(hash);
		}

		/// <summary>
		/// Binary conversion to hex string.
		/// </summary>
		/// <param name="bytes">The bytes.</param>
		/// <returns></returns>
		private string BytesToHex(byte[] bytes)
		{
			var sb = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
			{
				sb.AppendFormat("{0:x2}", b);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Finalizes an instance of the <see cref="SQLiteCache"/> class.
		/// </summary>
		~SQLiteCache()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		private void Dispose(bool disposing)
		{
			// Calls after the first do nothing.
			if (_disposed)
				return;

			// Region disposal only empties the memory map; the shared connection belongs to the
			// provider.
			if (disposing)
			{
				if (_cache.Count > 0)
				{
					Flush();
				}
			}

			_disposed = true;
		}

		/// <summary>
		/// Unlocks the specified key (not implemented yet).
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="lockValue">The lock value.</param>
		public override void Unlock(object key, object lockValue)
		{
		}

		/// <summary>
		/// Holds a serialized value and the FileTime at which it was written or loaded, not an end
		/// time. Freshness is judged by comparing it against now minus the region expiration. A
		/// null Value records a confirmed miss, so repeated lookups skip the database until the
		/// window passes.
		/// </summary>
		private class CacheEntry
		{
			public CacheEntry(byte[] value, long expiration)
			{
				Value = value;
				Expiration = expiration;
			}

			public long Expiration { get; private set; }

			public byte[] Value { get; private set; }
		}
	}
}
