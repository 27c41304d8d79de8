/*
 * Checks that the generic FlagConverter writes a flags enum as a JSON array of member names and
 * reads such an array back into the combined value.
 */
using System;
using Newtonsoft.Json;
using SqlWeb.Data;
using Xunit;

namespace Tests.SqlWeb
{
    public class FlagConverterTests
    {
        [Flags]
        public enum Access { None = 0, Read = 1, Write = 2 }

        [Fact]
        public void FlagsAreWrittenByNameAndReadBack()
        {
            // The converter is found by reflection, looked up by name in the assembly holding
            // SqlMetaFlags and closed over Access.
            var converter = (JsonConverter)Activator.CreateInstance(
                typeof(SqlMetaFlags).Assembly.GetType("SqlWeb.Data.FlagConverter`1").MakeGenericType(typeof(Access)));
            Assert.Equal("[\"Read\",\"Write\"]", JsonConvert.SerializeObject(Access.Read | Access.Write, converter));
            // A zero value is written as an array holding None, not as an empty array.
            Assert.Equal("[\"None\"]", JsonConvert.SerializeObject(Access.None, converter));
            Assert.Equal(Access.Read | Access.Write, JsonConvert.DeserializeObject<Access>("[\"Read\",\"Write\"]", converter));
        }
    }
}
