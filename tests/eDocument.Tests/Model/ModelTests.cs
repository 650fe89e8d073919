/*
 * Guards the Entity Framework migrations. The test finds the migrations in the Configuration
 * namespace, takes the last one by Id, unpacks its stored target model and compares it with a
 * model built from PriroroContext's DbSets; a difference means the context changed without a new
 * migration. The current model is built with the target's own provider manifest token so that both
 * are produced for the same SQL Server manifest, and elements are sorted so that set order does
 * not matter.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations.Infrastructure;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using eDocument.Model;
using eDocument.Model.Migrations;
using Xunit;

namespace eDocument.Tests.Model
{
    public class ModelTests
    {
        // The model as PriroroContext builds it (its DbSets, its namespace and name), as EDMX.
        private static XDocument ContextModel(string manifestToken)
        {
            var builder = new DbModelBuilder();
            // The two conventions are looked up by name in the Entity Framework assembly and
            // constructed by reflection, non-public constructors included. The first gets the
            // context's namespace and the second gets its type name.
            foreach (var name in new[] { "ModelNamespaceConvention", "ModelContainerConvention" })
            {
                var type = typeof(DbContext).Assembly.GetType("System.Data.Entity.Infrastructure." + name);
                var arg = name == "ModelNamespaceConvention" ? typeof(PriroroContext).Namespace : typeof(PriroroContext).Name;
                builder.Conventions.Add((System.Data.Entity.ModelConfiguration.Conventions.IConvention)Activator.CreateInstance(
                    type, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { arg }, null));
            }
            var entity = typeof(DbModelBuilder).GetMethod("Entity");
            // Each DbSet property is registered as an entity, and its set is named after the
            // property.
            foreach (var set in typeof(PriroroContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            {
                var configuration = entity.MakeGenericMethod(set.PropertyType.GetGenericArguments()[0]).Invoke(builder, null);
                configuration.GetType().GetMethod("HasEntitySetName").Invoke(configuration, new object[] { set.Name });
            }

            // The manifest token picks the SQL Server version the storage model is written for. A
            // different token can change the store types and so the EDMX.
            var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", manifestToken));
            var edmx = new StringBuilder();
            using (var writer = XmlWriter.Create(edmx, new XmlWriterSettings { Indent = true }))
                EdmxWriter.WriteEdmx(model, writer);
            return XDocument.Parse(edmx.ToString());
        }

        // The order of the sets in the EDMX means nothing to the migrator.
        private static XElement Canonical(XElement element)
        {
            // Children are sorted recursively by their full text with ordinal comparison, so two
            // models that hold the same sets in another order compare equal.
            return new XElement(element.Name, element.Attributes(),
                element.Elements().Select(Canonical).OrderBy(e => e.ToString(), StringComparer.Ordinal));
        }

        [Fact]
        public void The_last_migration_is_found_by_the_migrator_and_its_target_is_the_current_model()
        {
            // The migrator looks for migrations in Configuration's namespace only.
            var migrations = typeof(PriroroContext).Assembly.GetTypes()
                .Where(t => typeof(IMigrationMetadata).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace == typeof(Configuration).Namespace)
                .Select(t => (IMigrationMetadata)Activator.CreateInstance(t))
                .OrderBy(m => m.Id, StringComparer.Ordinal)
                .ToList();
            Assert.Contains(migrations, m => m.Id.EndsWith("_licenseChangeRequest"));
            // Duplicate Ids would make the last migration ambiguous.
            Assert.Equal(migrations.Count, migrations.Select(m => m.Id).Distinct().Count());

            var last = migrations.Last();
            XDocument target;
            // Target holds the model as base64 of gzip-compressed EDMX.
            using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(last.Target)), CompressionMode.Decompress))
                target = XDocument.Load(gzip);
            XNamespace ssdl = "http://schemas.microsoft.com/ado/2009/11/edm/ssdl";
            var token = target.Descendants(ssdl + "Schema").Single().Attribute("ProviderManifestToken").Value;

            var current = ContextModel(token);
            Assert.True(XNode.DeepEquals(Canonical(target.Root), Canonical(current.Root)),
                "The model differs from the Target of migration " + last.Id + ": add a migration with the new model as its Target.");
        }
    }
}
