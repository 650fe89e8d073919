// Stand-in for the client-side condition scripts that the viewer's core once generated per field.
// This build's core gives its conditions to the browser as JSON, for the newer viewer, and writes
// no per-field script: so no field here has a hide/show script, no input calls one, and the viewer
// shows and hides fields on the server, at each postback.
namespace eDocument.Viewer.Util
{
	using System.Collections.Generic;
	using eDocument.Core.Model;

	internal static class ClientConditionScripts
	{
		/// <summary>The field's client-side condition function: none.</summary>
		internal static string GenerateJavaScriptBlock(this eDocument.Controls.Field field, string sectionID, string conditionFailAction,
			string namingContainer, ICoreModel model, IFieldIdentificator containerIdentificator, eDocument.DOM.Section section)
		{
			return null;
		}

		/// <summary>The inputs of the page's client-side condition functions, with the fields they show or hide: none.</summary>
		internal static Dictionary<eDocument.Controls.Field, List<eDocument.Controls.Field>> GetInputOutputMapping(this eDocument.DOM.Section section)
		{
			return new Dictionary<eDocument.Controls.Field, List<eDocument.Controls.Field>>();
		}

		/// <summary>The attribute of an input from which the condition functions would be called.</summary>
		internal static string GetJavaScriptEventAttributeName(this eDocument.Controls.InputField field)
		{
			return "onchange";
		}
	}
}
