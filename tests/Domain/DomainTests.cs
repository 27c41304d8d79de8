/*
 * Exercises the domain model, mostly on entities built in memory with ids, ranks, parents or
 * coefficients set by hand, then checks equality, hashing, taxonomy walks, crown-width and
 * equation results, and descriptions read by reflection. One test builds a throwaway SQLite
 * database through NHibernate. Its schema is created before the first session opens. It saves in
 * one session and loads in a second, so the load cannot come from the first session's cache.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using LocationSpecies.Domain;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;
using NHibernate.Tool.hbm2ddl;
using Xunit;

namespace Tests.Domain
{
    public class DomainTests
    {
        [Fact]
        public void EachEquationEvaluatesItsModel()
        {
            // Each case pairs an equation type with its expected value at argument 2, under the
            // coefficients set in the loop.
            var cases = new (Equation Equation, double Expected)[]
            {
                (new RationalEquation(), 1.4814814814814814),
                (new ReciprocalQuadraticEquation(), 0.08928571428571429),
                (new GaussianEquation(), 0.9156667235432286),
                (new LogisticEquation(), 1.2455707861072447),
                (new ExponentialEquation(), 1.9950424956466672),
                (new MMFEquation(), 1.4176623509137158),
                (new Gussian2Equation(), 0.5730095937203802),
                (new Exponential2Equation(), 5.5962069640106895),
            };
            foreach (var (equation, expected) in cases)
            {
                equation.A = 2; equation.B = 3; equation.C = 0.8; equation.D = 1.5;
                // The third argument makes xUnit round both values to 12 decimal places before
                // comparing, so tiny floating-point differences do not fail a case.
                Assert.Equal(expected, equation.Evaluate(2), 12);
            }
        }

        [Fact]
        public void EntitiesAreEqualByTypeAndId()
        {
            var a = new Species { Id = 5 };
            var b = new Species { Id = 5 };
            Assert.Equal(a, b);
            // The Species hash equals Id times 389, so Id 5 must hash to 1945.
            Assert.Equal(5 * 389, a.GetHashCode());
            // The same Id on a different entity type must compare unequal. The generic argument
            // types both sides as Entity.
            Assert.NotEqual<Entity>(a, new Language { Id = 5 });
            Assert.NotEqual(a, new Species());
            // Two entities left with the default Id never equal each other, yet one such instance
            // still equals itself.
            Assert.NotEqual(new Species(), new Species());
            var transient = new Species();
            Assert.Equal(transient, transient);
            // Hashing a WireConflict is expected to throw even with an Id set.
            Assert.Throws<InvalidOperationException>(() => new WireConflict { Id = 1 }.GetHashCode());
        }

        [Fact]
        public void EntityLoadedAsProxySubclassEqualsItsPersistentClass()
        {
            // Each run uses a fresh GUID-named temp folder, so the database file never collides
            // with earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), "DomainTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
            {
                db.Dialect<SQLiteDialect>();
                db.Driver<SQLite20Driver>();
                db.ConnectionString = "Data Source=" + Path.Combine(folder, "domain.db");
            });
            // A lazy property makes NHibernate load the entity as a runtime subclass of Language.
            configuration.AddXmlString(@"<hibernate-mapping xmlns='urn:nhibernate-mapping-2.2' assembly='LocationSpecies.Domain' namespace='LocationSpecies.Domain'>
  <class name='Language' table='Languages'><id name='Id'><generator class='native' /></id><property name='Name' lazy='true' /></class>
</hibernate-mapping>");
            // Create(false, true) skips printing the DDL script but executes it, building the
            // Languages table before any session opens.
            new SchemaExport(configuration).Create(false, true);
            using (var factory = configuration.BuildSessionFactory())
            {
                int id;
                using (var session = factory.OpenSession())
                {
                    // Save returns the generated id as object. Flush pushes pending writes before
                    // the session is disposed.
                    id = (int)session.Save(new Language { Name = "English" });
                    session.Flush();
                }
                using (var session = factory.OpenSession())
                {
                    var loaded = session.Get<Language>(id);
                    // Confirms the loaded object really is a runtime subclass, which is the case
                    // the equality checks below rely on.
                    Assert.NotEqual(typeof(Language), loaded.GetType());
                    // Equality is checked from both sides, since a plain instance and a subclass
                    // instance must agree whichever one's Equals runs.
                    Assert.Equal(new Language { Id = id }, loaded);
                    Assert.Equal(loaded, new Language { Id = id });
                    // Language hashes as Id times 653, and the subclass instance must produce the
                    // same value.
                    Assert.Equal(id * 653, loaded.GetHashCode());
                }
            }
        }

        [Fact]
        public void SpeciesClassificationFollowsAncestors()
        {
            var palmFamily = new Species { Id = 100, Rank = SpeciesRank.Family };
            var cls = new Species { Id = 7, Rank = SpeciesRank.Class };
            // The chain runs from genus Id 20 to order Id 10 to class Id 7.
            var genus = new Species { Id = 20, Rank = SpeciesRank.Genus, Parent = new Species { Id = 10, Rank = SpeciesRank.Order, Parent = cls } };
            var species = new Species { Id = 21, Rank = SpeciesRank.Species, Parent = genus };

            Assert.True(new Species { Id = 1, GrowthForm = GrowthForm.Palm }.IsPalm());
            // A species with no growth form of its own still counts as palm when its ancestor two
            // levels up is the family with Id 100.
            Assert.True(new Species { Id = 2, Parent = new Species { Id = 3, Parent = palmFamily } }.IsPalm());
            Assert.False(species.IsPalm());
            // GetSpeciesClassId climbs from species through genus and order to the class-rank
            // ancestor and returns its Id, 7.
            Assert.Equal(7, species.GetSpeciesClassId());
            // A family with no class-rank ancestor yields -1.
            Assert.Equal(-1, palmFamily.GetSpeciesClassId());

            var top = new LeafType { Id = LeafType.Deciduous };
            // TopClassification follows Parent links up to the root and returns that same root
            // object, and a root returns itself.
            Assert.Same(top, new LeafType { Parent = new LeafType { Parent = top } }.TopClassification);
            Assert.Same(top, top.TopClassification);
        }

        [Fact]
        public void CrownWidthCapsHeightAtMaxHeight()
        {
            var crown = new SpeciesGroupCrownWidth { B0 = 1, B1 = 2, B2 = 3, B3 = 0.5, B4 = 4, MaxHeight = 12 };
            // With MaxHeight 12 the height term uses 12, giving 1 + 60 + 36 + 180 + 4·ln(2.5),
            // about 280.67.
            double expected = 1 + 2 * 30 + 3 * 12 + 0.5 * 30 * 12 + 4 * Math.Log(30.0 / 12);
            Assert.Equal(expected, crown.Calculate(30, 20), 12);
            // Height 20 and height exactly 12 give the same result, so heights above MaxHeight are
            // capped.
            Assert.Equal(expected, crown.Calculate(30, 12), 12);
        }

        [Fact]
        public void SplinedBiomassEquationListsDensities()
        {
            var genus = new Species { Id = 1, Rank = SpeciesRank.Genus, WoodDensity = 2 };
            var species = new Species { Id = 2, Code = "ACRU", Rank = SpeciesRank.Species, Parent = genus };
            var equation = new SplinedBiomassEquationNew { Id = 9, Species = species };
            string text = equation.ToString();
            Assert.StartsWith("Equation 9, species:ACRU,", text);
            // Only the first density found is printed. The species has none, so the genus value 2
            // appears and the other two slots stay blank.
            Assert.EndsWith("SpeciesDensity:, GenusDensity:2, DefaultDensity:", text);

            genus.WoodDensity = null;
            // With neither a species nor a genus density, DefaultDensity falls back to 1.
            Assert.EndsWith("SpeciesDensity:, GenusDensity:, DefaultDensity:1", equation.ToString());
            species.WoodDensity = 3;
            // Once a species density is set it is printed alone, and the default slot goes blank
            // again.
            Assert.EndsWith("SpeciesDensity:3, GenusDensity:, DefaultDensity:", equation.ToString());
        }

        [Fact]
        public void DescriptionsComeFromTheResource()
        {
            // The expected strings are DescriptionAttribute values on enum fields and on a
            // property, read by reflection.
            Assert.Equal("Shrub / Small Tree", Describe(typeof(GrowthForm).GetField(nameof(GrowthForm.ShrubOrSmallTree))));
            Assert.Equal("Subspecific taxon", Describe(typeof(SpeciesRank).GetField(nameof(SpeciesRank.Cultivar))));
            Assert.Equal("PICEA", Describe(typeof(PercentLeafType).GetField(nameof(PercentLeafType.Picea))));
            Assert.Equal("Scientific Name", Describe(typeof(Species).GetProperty(nameof(Species.ScientificName))));
        }

        private static string Describe(MemberInfo member)
        {
            // GetCustomAttribute returns null when the member has no DescriptionAttribute, so a
            // missing description surfaces as a NullReferenceException rather than a failed
            // equality.
            return member.GetCustomAttribute<DescriptionAttribute>().Description;
        }
    }
}
