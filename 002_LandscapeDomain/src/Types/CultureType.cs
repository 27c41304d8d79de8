/*
 * Maps a CultureInfo property to one string column for NHibernate: on read, the stored culture
 * name becomes a CultureInfo through CultureInfo.GetCultureInfo, and on write, the culture's Name
 * is stored. Because IsMutable is false, caching, copying and merging all hand back the same
 * instance through DeepCopy.
 */
using System;
using System.Data.Common;
using System.Globalization;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace LocationSpecies.Domain.Types
{
    /// <summary>
    /// Stores a CultureInfo as its culture name.
    /// </summary>
    [Serializable]
    public class CultureType : IUserType
    {
        object IUserType.Assemble(object cached, object owner)
        {
            return ((IUserType)this).DeepCopy(cached);
        }

        /// <summary>
        /// The same reference is returned, which matches IsMutable being false.
        /// </summary>
        object IUserType.DeepCopy(object value)
        {
            return value;
        }

        object IUserType.Disassemble(object value)
        {
            return ((IUserType)this).DeepCopy(value);
        }

        /// <summary>
        /// Two nulls count as equal; a null paired with a non-null is unequal either way round.
        /// </summary>
        bool IUserType.Equals(object x, object y)
        {
            if (x == null)
            {
                return y == null;
            }
            return x.Equals(y);
        }

        int IUserType.GetHashCode(object x)
        {
            return x.GetHashCode();
        }

        bool IUserType.IsMutable
        {
            get { return false; }
        }

        /// <summary>
        /// A null column yields null; any other name goes to GetCultureInfo, which throws
        /// CultureNotFoundException for a name it does not recognize.
        /// </summary>
        object IUserType.NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            object name = NHibernateUtil.String.NullSafeGet(rs, names[0], session, owner);
            if (name == null)
            {
                return null;
            }
            return CultureInfo.GetCultureInfo((string)name);
        }

        /// <summary>
        /// Any value that is not a CultureInfo, including null, is written as a database null.
        /// </summary>
        void IUserType.NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            CultureInfo culture = value as CultureInfo;
            string name = null;
            if (culture != null)
            {
                name = culture.Name;
            }
            NHibernateUtil.String.NullSafeSet(cmd, name, index, session);
        }

        object IUserType.Replace(object original, object target, object owner)
        {
            return ((IUserType)this).DeepCopy(original);
        }

        Type IUserType.ReturnedType
        {
            get { return typeof(CultureInfo); }
        }

        SqlType[] IUserType.SqlTypes
        {
            get { return new SqlType[] { NHibernateUtil.String.SqlType }; }
        }
    }
}
