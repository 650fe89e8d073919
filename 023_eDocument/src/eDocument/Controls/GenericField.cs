/*
 * A field whose contents are held as raw JSON text. Cloning copies the base field data and then
 * that text, and serialization returns the text parsed back into a JObject.
 */
using System;
using System.Collections.Generic;


using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.Model;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace eDocument.Controls
{
	/// <summary>
	/// Unmanaged field, keeps grouppath and json array for undetermined options
	/// </summary>
	[Serializable]
	public class GenericField : Field
	{
		public string Json { get; set; }

		public override Field Clone()
		{
			GenericField c = new GenericField();
			// CopyTo fills in the base Field members first and then the Json text, so the clone
			// matches on both.
			CopyTo(c);
			return c;
		}

		public override void CopyTo(Field to)
		{
			base.CopyTo(to);
			GenericField c = (GenericField)to;
			c.Json = this.Json;
		}

		public override JObject JsonSerialize(JsonSerializeContext context)
		{
			// The context and base members play no part in the output. Text that is not a JSON
			// object makes JObject.Parse throw.
			return JObject.Parse(Json);
		}
	}
}
