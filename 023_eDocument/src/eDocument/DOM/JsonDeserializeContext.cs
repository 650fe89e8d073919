/*
 * Gathers state while a form is read back from JSON. Fields are registered by id for later lookup,
 * and problems are collected as error messages instead of thrown. Deferred actions run when
 * RunPostDeserialization is called, in registration order, each receiving the current Form.
 */
using System;
using System.Collections.Generic;
using eDocument.Controls;

namespace eDocument.DOM
{
	/// <summary>
	/// Context used when deserializing the skjema state from json.
	/// </summary>
	public sealed class JsonDeserializeContext
	{
		private readonly IList<Action<priroRo>> _postActions = new List<Action<priroRo>>();
		private readonly List<string> _errors = new List<string>();
		private readonly Dictionary<string, object> _fields = new Dictionary<string, object>();

		public priroRo Form { get; set; }

		public IEnumerable<string> Errors
		{
			get { return _errors; }
		}

		public void PostDeserialize(Action<priroRo> action)
		{
			_postActions.Add(action);
		}

		public void RunPostDeserialization()
		{
			foreach( var action in _postActions )
			{
				// Form is read when this runs, not when the action was added, so actions see
				// whatever it holds now, null if never set.
				action(Form);
			}
		}

		public void AddError(string message)
		{
			_errors.Add(message);
		}

		public T GetFieldById<T>(string id) where T : class 
		{
			object value;
			if (_fields.TryGetValue(id, out value))
				return value as T;

			return default (T);
		}

		internal void AddField(Field field)
		{
			if (field == null)
				throw new ArgumentNullException("field");

			if (String.IsNullOrWhiteSpace(field.Id))
				AddError("Felt id kan ikke være null eller tom for " + field.GetType().Name + " '" + field.Caption + "'.");
			// A duplicate id is reported, then the later field replaces the earlier one in the
			// lookup.
			if (_fields.ContainsKey(field.Id))
				AddError("Felt id " + field.Id + " for " + field.GetType().Name + " '" + field.Caption + "' er allerede i bruk.");

			_fields[field.Id] = field;
		}
	}
}
