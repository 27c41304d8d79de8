/*
 * Supplies DescriptionAttribute text read at the time of each Description get from a static
 * property on a resource type, so the text follows whatever that property returns.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace LocationSpecies.Domain.Attributes
{
    internal class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private Type m_resType;
        private string m_prop;

        public LocalizedDescriptionAttribute(Type resType, string property)
        {
            m_resType = resType;
            m_prop = property;
        }

        public override string Description
        {
            get
            {
                if (m_resType != null)
                {
                    PropertyInfo pi = m_resType.GetProperty(m_prop, BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.NonPublic);
                    if (pi != null)
                    {
                        return pi.GetValue(null, null).ToString();
                    }
                }
                // Reached when no resource type was given or no matching property exists, in which
                // case the raw property name is shown.
                return m_prop;
            }
        }

    }
}
