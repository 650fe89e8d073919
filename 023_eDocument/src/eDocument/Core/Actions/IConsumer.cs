/*
 * Describes a consumer: its identity, contact details, post URL, and raw string settings such as
 * the property bag, JSON properties, additional modules and available cultures. Only the name,
 * username, image URL and JSON properties are settable; the id and the other fields are read-only.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface IConsumer
	{
		Guid Id { get; }
		string Name { get; set; }
		string Username { get; set; }
		string PropertyBag { get; }
		string Address1 { get; }
		string Address2 { get; }
		string City { get; }
		string EmailAddress { get; }
		string EmailAddressAbortedProcess { get; }
		string Telefax { get; }
		string Url { get; }
		string ImageUrl { get; set; }
		string Telephone { get; }
		string Zip { get; }
		string HttpPostUrl { get; }
		string OrgNo { get; }
		string AdditionalModules { get; }
		string JsonProperties { get; set; }
		string AvailableCultures { get; }
	}
}
