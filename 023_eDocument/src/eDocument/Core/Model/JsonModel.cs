/*
 * Wraps a JSON document whose "fields" object holds per-field entries keyed by the field Id or by
 * rowId_fieldId. The constructor derives a model salt from the "meta" instanceId and the private
 * key. SetField combines that salt with a per-field salt to hash what it writes, and GetHash later
 * returns the stored hash.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;

namespace eDocument.Core.Model
{
	//
	// Summary:
	//     json model
	public class JsonModel
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="JsonModel"/> class.
		/// </summary>
		/// <param name="json">The json.</param>
		/// <param name="privateKey">The private key.</param>
		/// <param name="clone">if set to <c>true</c> the JSON will be cloned before it will be modified; otherwise false.</param>
		/// <exception cref="System.ArgumentNullException">json</exception>
		public JsonModel(
			JObject json, 
			RSACryptoServiceProvider privateKey,
			bool clone=true)
		{
			if (json == null)
				throw new ArgumentNullException("json");

			// Without cloning, SetField edits the caller's JObject in place.
			if (clone)
			{
				_json = (JObject)json.DeepClone();
			}
			else
			{
				_json = json;
			}
			_fieldsJson = _json["fields"];
			_privateKey = privateKey;

			string modelSalt = null;
			// The callback captures the instanceId salt read from meta; that salt is then hashed
			// with the private key to give the model salt shared by every SetField call.
			new JsonValue((JObject)_json["meta"], _privateKey, false, null)
				.ReadSalt("instanceId", v => modelSalt = v);

			modelSalt = JsonValue.ComputeHash(modelSalt, null, null, _privateKey);
			_modelSalt = modelSalt;
		}

		private readonly string _modelSalt;
		private readonly RSACryptoServiceProvider _privateKey;
		private readonly JObject _json;
		private JToken _fieldsJson;

		public JsonModel SetField(
			eDocument.Controls.Field field, string rowId, string value)
		{
			string name = field.Id;
			if (!string.IsNullOrWhiteSpace(rowId))
				name = rowId + "_" + name;

			// Replaces any existing entry for this name, which also drops the entry's earlier
			// props.
			JObject valueJson = new JObject(
				new JProperty("v", value));
			_fieldsJson[name] = new JObject(
				new JProperty("value", valueJson)
				);

			bool isrowc = field is eDocument.Controls.IRowContainer;
			string fieldSalt = field.GetSalt(null, FieldIdentificator.Create(rowId));
			// Only row containers get a hash over the value itself, while every field gets a props
			// entry whose hash covers the literal string "value".
			if (isrowc)
			{
				valueJson["h"] = JsonValue.ComputeHash(value, fieldSalt, _modelSalt, _privateKey);
			}

			var fieldProps = new JObject(
					new JProperty("v", "value"),
					new JProperty("h", JsonValue.ComputeHash("value", fieldSalt, _modelSalt, _privateKey))
					);
			_fieldsJson[name]["props"] = fieldProps;
			return this;
		}

		public JObject GetJson()
		{
			return _json;
		}

		public string GetValue(string fieldId, string rowId)
		{
			string name = GetName(fieldId, rowId);
			if (_fieldsJson[name] == null)
				return null;
			if (_fieldsJson[name]["value"] == null)
				return null;

			string val = _fieldsJson[name]["value"].Value<string>("v");

			// Stored values are URI-escaped text; this decodes them, so "a%20b" becomes "a b".
			val = Uri.UnescapeDataString(val);
			return val;
		}
		public JObject GetField(string fieldId, string rowId)
		{
			string name = GetName(fieldId, rowId);
			return _fieldsJson[name] as JObject;
		}

		public string[] GetRows(string fieldId, string rowId)
		{
			string val = GetValue(fieldId, rowId);
			if (string.IsNullOrWhiteSpace(val))
				return new string[0];

			// A second URL decode, then a split on '|': a value that decodes to "r1|r2" yields
			// ["r1", "r2"], and blank values give an empty array.
			val = System.Web.HttpUtility.UrlDecode(val);
			return val.Split('|');
		}

		public bool ContainsField(string fieldId, string rowId)
		{
			string name = GetName(fieldId, rowId);
			return _fieldsJson[name] != null;
		}

		private static string GetName(string fieldId, string rowId)
		{
			// Uses the same naming as SetField: fieldId "f1" with rowId "r2" gives "r2_f1", and a
			// blank rowId leaves "f1".
			string name = fieldId;
			if (!string.IsNullOrWhiteSpace(rowId))
				name = rowId + "_" + name;
			return name;
		}

		public string GetHash(string fieldId, string rowId)
		{
			if (!ContainsField(fieldId, rowId))
				return null;
			string name = GetName(fieldId, rowId);
			if (_fieldsJson[name]["value"] == null)
				return null;
			// Returns the hash that SetField stores beside the value for row containers, or null
			// when the entry has none.
			return _fieldsJson[name]["value"].Value<string>("h");
		}
	}
}
