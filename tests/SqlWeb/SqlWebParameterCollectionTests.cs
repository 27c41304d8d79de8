/*
 * Exercises the parameter collection that a new SqlWebCommand exposes, checking that names stay
 * unique and that lookups follow the parameters. Names match without a leading @, : or ? and
 * regardless of case. Renaming a parameter while it sits in the collection moves its lookup entry.
 * Parameters that are removed or replaced leave the collection and may then be renamed freely.
 */
using System;
using System.Data.Common;
using SqlWeb.Data;
using Xunit;

namespace Tests.SqlWeb
{
    public class SqlWebParameterCollectionTests
    {
        private static DbParameterCollection NewCollection()
        {
            return new SqlWebCommand().Parameters;
        }

        [Fact]
        public void UnnamedParametersAreNumberedAndNamesAreUnique()
        {
            var parameters = NewCollection();
            var first = new SqlWebParameter { Value = 1 };
            var second = new SqlWebParameter { Value = 2 };
            parameters.Add(first);
            parameters.Add(second);
            // Unnamed parameters are named p plus their position when added: p0, then p1.
            Assert.Equal("p0", first.ParameterName);
            Assert.Equal("p1", second.ParameterName);

            parameters.Add(new SqlWebParameter("name", "a"));
            // @name matches name once the prefix is dropped, so the add throws and the count stays
            // at 3.
            Assert.Throws<ArgumentException>(() => parameters.Add(new SqlWebParameter("@name", "b")));
            Assert.Equal(3, parameters.Count);
        }

        [Fact]
        public void InsertAndRemoveKeepIndexes()
        {
            var parameters = NewCollection();
            var a = new SqlWebParameter("a", 1);
            var b = new SqlWebParameter("b", 2);
            var c = new SqlWebParameter("c", 3);
            parameters.Add(a);
            parameters.Add(b);
            parameters.Add(c);

            // Inserting at 1 shifts b and c up by one.
            parameters.Insert(1, new SqlWebParameter("x", 0));
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { parameters.IndexOf("a"), parameters.IndexOf("x"), parameters.IndexOf("b"), parameters.IndexOf("c") });

            parameters.Remove(a);
            // Removing a parameter that is no longer present does nothing.
            parameters.Remove(a);
            Assert.Equal(new[] { -1, 0, 1, 2 }, new[] { parameters.IndexOf("a"), parameters.IndexOf("x"), parameters.IndexOf("b"), parameters.IndexOf("c") });
            Assert.Same(c, parameters["c"]);

            // RemoveAt by name closes the gap, so c ends at index 1.
            parameters.RemoveAt("x");
            Assert.Equal(new[] { 0, 1 }, new[] { parameters.IndexOf("b"), parameters.IndexOf("c") });
            Assert.Same(c, parameters[1]);
        }

        [Fact]
        public void RenamingMovesTheLookupAndPrefixesAreIgnored()
        {
            var parameters = NewCollection();
            var p = new SqlWebParameter("old", 1);
            parameters.Add(p);
            p.ParameterName = "new";
            // Renaming while attached drops the old name from lookup and registers the new one.
            Assert.Equal(-1, parameters.IndexOf("old"));
            Assert.Equal(0, parameters.IndexOf("new"));

            foreach (var name in new[] { "@new", ":new", "?new", "NEW" })
            {
                Assert.True(parameters.Contains(name), name);
                Assert.Same(p, parameters[name]);
            }
            // An unknown name in the indexer throws ArgumentException rather than returning null.
            Assert.Throws<ArgumentException>(() => parameters["missing"]);

            var other = new SqlWebParameter("other", 2);
            parameters.Add(other);
            // Renaming to a name already taken throws and leaves both the old name and its lookup
            // unchanged.
            Assert.Throws<ArgumentException>(() => other.ParameterName = "new");
            Assert.Equal("other", other.ParameterName);
            Assert.Same(other, parameters["other"]);

            parameters.Remove(p);
            // A removed parameter is detached, so renaming it no longer touches the collection,
            // and gone stays free for a new parameter.
            p.ParameterName = "gone";
            parameters.Add(new SqlWebParameter("gone", 3));
            Assert.Equal(1, parameters.IndexOf("gone"));
        }

        [Fact]
        public void ReplacingAParameterMovesItsNameAndKeepsNamesUnique()
        {
            var parameters = NewCollection();
            var a = new SqlWebParameter("a", 1);
            var c = new SqlWebParameter("c", 3);
            parameters.Add(a);
            parameters.Add(new SqlWebParameter("b", 2));
            // Assigning by name puts c into a's slot at index 0 and detaches a.
            parameters["a"] = c;
            c.ParameterName = "d";
            // a is now detached, so taking the name e does not conflict with the e added next.
            a.ParameterName = "e";
            parameters.Add(new SqlWebParameter("e", 5));
            // Expected: d at 0 (the renamed c), c and a gone, and e at 2 after b.
            Assert.Equal(new[] { 0, -1, -1, 2 }, new[] { parameters.IndexOf("d"), parameters.IndexOf("c"), parameters.IndexOf("a"), parameters.IndexOf("e") });

            // Putting a second b into slot 0 would duplicate the b at index 1, so it throws and c
            // stays in place.
            Assert.Throws<ArgumentException>(() => parameters[0] = new SqlWebParameter("b", 4));
            Assert.Same(c, parameters["d"]);
            Assert.Same(c, parameters[0]);
        }

        [Fact]
        public void OtherObjectsAreRefused()
        {
            var parameters = NewCollection();
            // Every member that takes an object rejects anything other than a SqlWebParameter with
            // ArgumentException, lookups included.
            Assert.Throws<ArgumentException>(() => parameters.Add("not a parameter"));
            Assert.Throws<ArgumentException>(() => parameters.Insert(0, 42));
            Assert.Throws<ArgumentException>(() => parameters.Contains((object)"x"));
            Assert.Throws<ArgumentException>(() => parameters.IndexOf((object)"x"));
            Assert.Throws<ArgumentException>(() => parameters.Remove("x"));
        }
    }
}
