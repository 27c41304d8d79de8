/*
 * Holds parameters in a list and in a case-insensitive dictionary that maps each trimmed name to
 * its list position. A trimmed name has one leading '@', ':' or '?' removed. Adding, inserting,
 * removing, replacing and renaming each update both structures. Inserts and removes shift the
 * stored positions of later entries. Each member's Collection points back here, so a rename made
 * on the parameter itself passes through ParameterNameChanged. Names must be unique after trimming
 * and ignoring case, and unnamed parameters receive generated names p0, p1 and onward.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

namespace SqlWeb.Data
{
    // @see https://msdn.microsoft.com/en-us/library/system.data.sqlclient.sqlparametercollection(v=vs.110).aspx
    internal class SqlWebParameterCollection : DbParameterCollection
    {
        private List<SqlWebParameter> _items;
        private Dictionary<string, int> _ciIndexHash;

        public SqlWebParameterCollection()
        {
            _items      = new List<SqlWebParameter>();
            _ciIndexHash  = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
        }

        //
        // @see https://msdn.microsoft.com/en-us/library/system.data.sqlclient.sqlparametercollection.add(v=vs.110).aspx
        //
        public override int Add(object value)
        {
            // Anything that is not a SqlWebParameter becomes null here, and AddInternal rejects it
            // with ArgumentException.
            return AddInternal(value as SqlWebParameter, -1);
        }

        public override void AddRange(Array values)
        {
            // Parameters are added one at a time, so if one fails, the parameters before it stay
            // in the collection.
            foreach (var p in values)
            {
                AddInternal(p as SqlWebParameter, -1);
            }
        }

        //
        // @see https://msdn.microsoft.com/en-us/library/system.data.sqlclient.sqlparametercollection.clear(v=vs.110).aspx
        //
        public override void Clear()
        {
            // Detaches each parameter so that a later rename does not report to this emptied
            // collection.
            foreach (SqlWebParameter p in _items)
                p.Collection = null;
            _items.Clear();
            _ciIndexHash.Clear();
        }

        //
        // @see https://msdn.microsoft.com/en-us/library/system.data.sqlclient.sqlparametercollection.contains(v=vs.110).aspx
        //
        public override bool Contains(string value)
        {
            return IndexOf(TrimmedParameterName(value)) >= 0;
        }

        public override bool Contains(object value)
        {
            var p = value as SqlWebParameter;
            if (p == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }
            return _items.Contains(p);
        }

        public override void CopyTo(Array array, int index)
        {
            _items.ToArray().CopyTo(array, index);
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            // Unlike IndexOf, an unknown name throws ArgumentException here instead of giving -1.
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new ArgumentException("Parameter not found in collection.", "parameterName");
            }

            return _items[index];
        }

        protected override DbParameter GetParameter(int index)
        {
            return _items[index];
        }

        public override int IndexOf(string parameterName)
        {
            // Lookup ignores case and one leading prefix character, so "@Name" finds a parameter
            // stored as "name".
            string trimmedName = TrimmedParameterName(parameterName);

            int index;
            if (_ciIndexHash.TryGetValue(trimmedName, out index))
            {
                return index;
            }

            return -1;
        }

        public override int IndexOf(object value)
        {
            var p = value as SqlWebParameter;
            if (p == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }
            return _items.IndexOf(p);
        }

        public override void Insert(int index, object value)
        {
            var p = value as SqlWebParameter;
            if (p == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }
            AddInternal(p, index);
        }

        public override bool IsFixedSize
        {
            get { return ((IList)_items).IsFixedSize; }
        }

        public override bool IsReadOnly
        {
            get { return ((IList)_items).IsReadOnly; }
        }

        public override bool IsSynchronized
        {
            get { return ((ICollection)_items).IsSynchronized; }
        }

        public override void Remove(object value)
        {
            var p = value as SqlWebParameter;
            if (p == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }
            // The index is taken before removal because UpdateHashes uses it. For [a, b, c],
            // removing b drops key b and moves c from 2 to 1, while a stays at 0.
            int index = IndexOf(p);
            if (index < 0) return;
            _items.Remove(p);
            // The key is derived from the current name, which the rename path keeps in step with
            // the dictionary.
            string name = TrimmedParameterName(p.ParameterName);
            _ciIndexHash.Remove(name);
            UpdateHashes(index, false);
            p.Collection = null;
        }

        public override void RemoveAt(string parameterName)
        {
            // The indexer goes through GetParameter, so an unknown name throws before Remove runs.
            Remove(this[parameterName]);
        }

        public override void RemoveAt(int index)
        {
            Remove(_items[index]);
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
            {
                throw new ArgumentException("Parameter not found in collection.", "parameterName");
            }

            SetParameter(index, value);
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            var p = value as SqlWebParameter;
            if (p == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }

            // Get existing item
            var oldItem = _items[index];

            // Remove Hash
            var oldName = TrimmedParameterName(oldItem.ParameterName);
            var newName = TrimmedParameterName(p.ParameterName);
            // The new name may already belong only to the slot being replaced. Otherwise this
            // throws before the dictionary or the list changes.
            CheckNameFree(p.ParameterName, index);
            _ciIndexHash.Remove(oldName);

            // Replace Item
            _items[index] = p;
            // The outgoing parameter is detached and the incoming one attached, so only the
            // incoming one reports its renames here.
            oldItem.Collection = null;
            p.Collection = this;

            // Add new hash
            _ciIndexHash.Add(newName, index);
        }

        public override object SyncRoot
        {
            get { return ((ICollection)_items).SyncRoot; }
        }

        private int AddInternal(SqlWebParameter value, int index)
        {
            if (value == null)
            {
                throw new ArgumentException("Arugment must be of type SqlWebParameter", "value");
            }

            // An unnamed parameter gets the first free pN name. A name already present, after
            // trimming and ignoring case, throws before the list changes.
            if (string.IsNullOrEmpty(value.ParameterName))
            {
                value.ParameterName = NextParameterName();
            }
            else if (IndexOf(value.ParameterName) >= 0)
            {
                throw new ArgumentException("Parameter with name provided has already been defined.", value.ParameterName);
            }

            if (index == -1)
            {
                _items.Add(value);
                index = _items.Count - 1;
            }
            else
            {
                // Inserting moves later list entries up by one, so their stored indices are
                // bumped. For [a, b], inserting x at 1 moves b to 2, and x is then stored at 1.
                _items.Insert(index, value);
                UpdateHashes(index, true);
            }

            // Recalculate indicies
            string name = TrimmedParameterName(value.ParameterName);
            _ciIndexHash.Add(name, index);

            value.Collection = this;
            return index;
        }

        /// <summary>
        /// Moves every stored index at or after index by one: up after an insert (addEntry true),
        /// down after a remove.
        /// </summary>
        private void UpdateHashes(int index, bool addEntry)
        {
            for (int i = 0; i < Count; i++)
            {
                var name = TrimmedParameterName(_items[i].ParameterName);
                UpdateHash(_ciIndexHash, name, index, addEntry);
            }
        }

        private void UpdateHash(Dictionary<string, int> hash, string parameterName, int index, bool addEntry)
        {
            // Names with no dictionary entry are skipped, such as the parameter just inserted or
            // just removed.
            if (!hash.ContainsKey(parameterName)) return;
            int hashValue = hash[parameterName];
            if (hashValue >= index) hash[parameterName] = addEntry ? ++hashValue : --hashValue;
        }

        private string TrimmedParameterName(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                switch (name[0])
                {
                    case '@':
                    case ':':
                    case '?':
                        return name.Substring(1);
                }
            }
            return name;
        }

        /// <summary>
        /// Tries p0, p1 and onward in order and returns the first name not in use. With p0 and p2
        /// present, it returns p1. A user name "P1" also blocks p1, because lookup ignores case.
        /// </summary>
        private string NextParameterName()
        {
            var i = 0;
            do
            {
                string name = string.Format("p{0}", i);
                if (IndexOf(name) < 0) return name;
                i++;
            }
            while (true);
        }

        internal void ParameterNameChanged(SqlWebParameter p, string oldName, string newName)
        {
            int index = IndexOf(oldName);
            CheckNameFree(newName, index);
            _ciIndexHash.Remove(TrimmedParameterName(oldName));
            _ciIndexHash.Add(TrimmedParameterName(newName), index);
        }

        /// <summary>
        /// A name found at the given index counts as free, so a parameter may keep its name with a
        /// different prefix or case.
        /// </summary>
        private void CheckNameFree(string parameterName, int index)
        {
            int found = IndexOf(parameterName);
            if (found >= 0 && found != index)
            {
                throw new ArgumentException("Parameter with name provided has already been defined.", parameterName);
            }
        }
    }
}
