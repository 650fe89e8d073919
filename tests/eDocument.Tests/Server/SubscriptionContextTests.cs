using System;
using eDocument.Server.Model;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The key values registered on a subscription, as the server hands them to the form (SubscriptionContext.Values).</summary>
    public class SubscriptionContextTests
    {
        private static IntegrationItem Item(string relation, string value, string caption, params string[] dependent)
        {
            var keyValueId = Guid.NewGuid();
            var values = new DependentValue[dependent.Length / 2];
            for (int i = 0; i < values.Length; i++)
                values[i] = new DependentValue { KeyValueID = keyValueId, FieldName = dependent[2 * i], FieldValue = dependent[2 * i + 1] };
            return new IntegrationItem
            {
                KeyValue = new KeyValue { KeyValueID = keyValueId, FieldRelationName = relation, FieldValue = value, FieldCaption = caption },
                DependentValue = values
            };
        }

        [Fact]
        public void The_key_values_reach_the_form_grouped_by_relation_each_with_its_dependent_fields()
        {
            var context = new SubscriptionContext
            {
                IntegrationItems = new[]
                {
                    Item("Kommune", "0301", "Oslo", "Fylke", "Oslo"),
                    Item("Kommune", "4601", "Bergen", "Fylke", "Vestland"),
                    Item("Skole", "S1", "Skole 1", "Adresse", "Vei 1", "Rektor", "Kari")
                }
            };

            var values = context.Values;

            Assert.Equal(new[] { "0301", "4601" }, values.KeyValues["Kommune"].ConvertAll(k => k.FieldValue));
            Assert.Equal("Bergen", values.KeyValuesDictionary["Kommune"]["4601"].FieldCaption);
            var school = values.DependentValues["Skole"]["S1"];
            Assert.Equal(new[] { "Adresse", "Rektor" }, Array.ConvertAll(school, d => d.FieldName));
            Assert.Equal("Kari", school[1].FieldValue);
            Assert.Equal(values.KeyValuesDictionary["Skole"]["S1"].KeyValueID, school[0].KeyValueID);
        }

        [Fact]
        public void A_value_registered_twice_in_one_relation_is_listed_twice_but_looked_up_as_the_last()
        {
            var context = new SubscriptionContext
            {
                IntegrationItems = new[] { Item("Kommune", "0301", "Oslo", "Fylke", "Oslo"), Item("Kommune", "0301", "Kristiania", "Fylke", "Akershus") }
            };

            Assert.Equal(2, context.Values.KeyValues["Kommune"].Count);
            Assert.Equal("Kristiania", context.Values.KeyValuesDictionary["Kommune"]["0301"].FieldCaption);
            Assert.Equal("Akershus", context.Values.DependentValues["Kommune"]["0301"][0].FieldValue);
        }
    }
}
