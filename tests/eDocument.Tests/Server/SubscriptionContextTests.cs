/*
 * Checks SubscriptionContext.Values, built from IntegrationItems. KeyValues lists each relation's
 * key values in the order given. KeyValuesDictionary maps relation, then FieldValue, to one
 * KeyValue, and DependentValues maps the same pair to that item's DependentValue array. The last
 * test instead seeds a chain of customers created by one another and resolves SubscriptionChecker
 * from the container.
 */
using System;
using eDocument.Core.Web;
using eDocument.Server.BLL;
using eDocument.Server.Model;
using Xunit;
using Customer = eDocument.Model.Customer;
using Subscription = eDocument.Model.Subscription;
using Template = eDocument.Model.Template;

namespace eDocument.Tests.Server
{
    /// <summary>The key values registered on a subscription, as the server hands them to the form (SubscriptionContext.Values).</summary>
    public class SubscriptionContextTests
    {
        /// <summary>
        /// Builds one item whose dependent fields are read from the array as name, value pairs:
        /// ("Adresse", "Vei 1", "Rektor", "Kari") gives two DependentValues. With an odd length the
        /// integer division drops the last name (5 elements give 2 values). Every dependent value
        /// carries the key value's fresh KeyValueID.
        /// </summary>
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

            // The two Kommune items come back as a list in the order they were given: 0301, then
            // 4601.
            Assert.Equal(new[] { "0301", "4601" }, values.KeyValues["Kommune"].ConvertAll(k => k.FieldValue));
            Assert.Equal("Bergen", values.KeyValuesDictionary["Kommune"]["4601"].FieldCaption);
            // Looked up by relation, then key value. The array is the one Item built, so its order
            // is the order of the pairs passed.
            var school = values.DependentValues["Skole"]["S1"];
            Assert.Equal(new[] { "Adresse", "Rektor" }, Array.ConvertAll(school, d => d.FieldName));
            Assert.Equal("Kari", school[1].FieldValue);
            // The dependent value holds the same KeyValueID as the key value it belongs to.
            Assert.Equal(values.KeyValuesDictionary["Skole"]["S1"].KeyValueID, school[0].KeyValueID);
        }

        [Fact]
        public void A_value_registered_twice_in_one_relation_is_listed_twice_but_looked_up_as_the_last()
        {
            var context = new SubscriptionContext
            {
                IntegrationItems = new[] { Item("Kommune", "0301", "Oslo", "Fylke", "Oslo"), Item("Kommune", "0301", "Kristiania", "Fylke", "Akershus") }
            };

            // The list keeps both items with the same FieldValue. The dictionaries keep only the
            // later one, so the caption and the dependent value both come from the second item.
            Assert.Equal(2, context.Values.KeyValues["Kommune"].Count);
            Assert.Equal("Kristiania", context.Values.KeyValuesDictionary["Kommune"]["0301"].FieldCaption);
            Assert.Equal("Akershus", context.Values.DependentValues["Kommune"]["0301"][0].FieldValue);
        }

        [Fact]
        public void A_customer_is_served_under_the_subscription_of_a_customer_its_child_created()
        {
            // Three customers linked by CreatedByCustomerId: parent created child, child created
            // grandchild. Only the grandchild owns the template and a subscription to it.
            var dbFactory = new eDocument.Model.DefaultDbFactory(ServerDatabase.Create());
            Guid parent = Guid.NewGuid(), child = Guid.NewGuid(), grandchild = Guid.NewGuid(), template = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = parent, Username = "fylke", Name = "Fylket", CreatedOn = DateTime.Now });
                db.Customers.Add(new Customer { Id = child, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now, CreatedByCustomerId = parent });
                db.Customers.Add(new Customer { Id = grandchild, Username = "skole", Name = "Skolen", CreatedOn = DateTime.Now, CreatedByCustomerId = child });
                db.Templates.Add(new Template { Id = template, Name = "Søknad", FormId = "F1", CustomerId = grandchild, CreatedOn = DateTime.Now });
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = grandchild, CreatedByCustomerId = grandchild, CreatedOn = DateTime.Now, PublisherIsActive = true });
                db.SaveChanges();
            }

            // Check succeeds for the parent, two creation steps above the subscriber, so the check
            // reaches subscriptions of customers that are created further down the chain.
            using (var container = ServerDatabase.Container(dbFactory, new DefaultClock()))
                Assert.True(container.ServiceLocator.Resolve<SubscriptionChecker>().Check(parent, template, true).IsSuccess);
        }
    }
}
