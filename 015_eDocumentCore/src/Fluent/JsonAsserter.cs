/*
 * Provides fluent NUnit assertions over a serialized JSON model. Every asserter in a chain wraps
 * the same JsonAsserterState, so choosing a container, group, row or field on one asserter changes
 * what the next call in the chain reads. A chain picks a field with That, a row with Inside or a
 * container with ThatContainer, then checks that field's value and hash. Writable values carry no
 * hash, while read-only and hidden values carry a hash that is recomputed here from the field's
 * salt, a salt derived from the meta instanceId, and the RSA key.
 */
using Newtonsoft.Json.Linq;
using eDocument.Controls;

using eDocument.Core.Model;

using System.Security.Cryptography;
using System.Web;
using eDocument.DOM;
using NUnit.Framework;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Fluent {
	/// <summary>
	/// A mutable cursor shared by one chain of asserters. JsonModel is built once from the JSON and
	/// the key, and the Current properties record the selection that the next assertion applies to.
	/// </summary>
	internal class JsonAsserterState {

		JObject _json;

		public JsonModel JsonModel { get; }


		internal JsonAsserterState(JObject json, RSACryptoServiceProvider privateKey) {
			_json = json;
			JsonModel = new JsonModel(json, privateKey, false);
		}

		public IRowContainer CurrentContainer { get; set; }
		public string[] CurrentRows { get; set; }
		public string CurrentRow { get; set; }
		public Field CurrentField { get; set; }
		public RSACryptoServiceProvider PrivateKey { get; set; }
		public bool Debug { get; set; }
		public SectionGroup CurrentGroup { get; set; }
	}


	public class JsonAsserter {

		internal JsonAsserterState State { get; }

		internal JsonAsserter(JObject json, RSACryptoServiceProvider privateKey, bool debug) {
			State = new JsonAsserterState(json, privateKey);
			// The key is also kept apart from JsonModel because the hash checks pass it directly
			// to JsonValue.
			State.PrivateKey = privateKey;
			State.Debug = debug;
		}

		/// <summary>
		/// Subclasses use this constructor so that each new asserter keeps working on the same
		/// state object.
		/// </summary>
		internal JsonAsserter(JsonAsserterState state) {
			State = state;
		}

		public JsonRowContainerAsserter ThatContainer(IRowContainer rowContainer) {
			State.CurrentContainer = rowContainer;
			return new JsonRowContainerAsserter(State);
		}
		public JsonGroupAsserter ThatContainer(SectionGroup sectionGroup) {
			State.CurrentGroup = sectionGroup;
			return new JsonGroupAsserter(State);
		}

		public JsonValueAsserter That(Field field) {
			State.CurrentField = field;
			return new JsonValueAsserter(State);
		}

		public JsonValueAsserter Inside(IRowContainer rowContainer) {
			// A different container, or no current row yet, starts at that container's first row,
			// while calling Inside again with the same container steps to the next row. For
			// example, with rows r1 and r2, the first call selects r1 and the second selects r2.
			if (State.CurrentContainer != rowContainer || State.CurrentRow == null) {
				State.CurrentContainer = rowContainer;
				State.CurrentRow = null;
				// CurrentRow is cleared before this call, so the rows are fetched with a null row
				// argument.
				State.CurrentRows = State.JsonModel.GetRows(rowContainer.Id, State.CurrentRow);
				// Fails the test when the container has no rows, before index 0 is read.
				NUnit.Framework.Assert.IsNotEmpty(State.CurrentRows);
				State.CurrentRow = State.CurrentRows[0];
			} else {
				// Stepping past the last row makes the index equal to the array length, and the
				// array access then throws IndexOutOfRangeException.
				var idx = System.Array.IndexOf(State.CurrentRows, State.CurrentRow);
				State.CurrentRow = State.CurrentRows[++idx];
			}

			return new JsonValueAsserter(State);
		}
	}

	public class JsonGroupAsserter : JsonAsserter {

		internal JsonGroupAsserter(JsonAsserterState state) : base(state) {
		}

		/// <summary>
		/// Counts the group's rows under the current row and requires exactly groupCount of them.
		/// </summary>
		public JsonGroupAsserter HasGroups(int groupCount) {
			var rows = State.JsonModel.GetRows(State.CurrentGroup.Id, State.CurrentRow);
			NUnit.Framework.Assert.AreEqual(groupCount, rows.Length);
			return this;
		}

		/// <summary>
		/// Makes the given group Id the current row and returns a value asserter for checking
		/// fields in it.
		/// </summary>
		public JsonValueAsserter Inside(IFieldIdentificator groupId) {
			State.CurrentRow = groupId.Id;
			return new JsonValueAsserter(State);
		}
	}

	public class JsonValueAsserter : JsonAsserter {

		internal JsonValueAsserter(JsonAsserterState state) : base(state) {
		}

		public JsonValueAsserter Exists() {
			var exists = State.JsonModel.ContainsField(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.IsTrue(exists);
			return this;
		}

		/// <summary>
		/// Compares the raw stored value with string.Empty, without URL decoding.
		/// </summary>
		public JsonValueAsserter HasEmptyValue() {
			var actualValue = State.JsonModel.GetValue(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.AreEqual(string.Empty, actualValue);

			return this;
		}

		/// <summary>
		/// A read-only value must carry a hash equal to one recomputed from expectedValue, the
		/// field's salt for the current row and a model salt, and its stored value must also equal
		/// expectedValue.
		/// </summary>
		public JsonValueAsserter IsReadOnly(string expectedValue = null) {
			var actualHash = State.JsonModel.GetHash(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.IsFalse(string.IsNullOrEmpty(actualHash), "ReadOnly value '" + State.CurrentField.Caption + "/" + State.CurrentField.Id + "' should have hash.");

			// The model salt is read from the meta object's instanceId through a callback and then
			// hashed with the private key before use.
			string modelSalt = null;
			var meta = new JsonValue((JObject)State.JsonModel.GetJson()["meta"], State.PrivateKey, false);
			meta.ReadSalt("instanceId", v => {
				modelSalt = v;
			});
			modelSalt = JsonValue.ComputeHash(modelSalt, null, null, State.PrivateKey);

			// The salt is derived with a null model and with the current row, wrapped by
			// FieldIdentificator.Create, as the container.
			var salt = State.CurrentField.GetSalt(null, FieldIdentificator.Create(State.CurrentRow));
			var expectedHash = JsonValue.ComputeHash(expectedValue, salt, modelSalt, State.PrivateKey);

			NUnit.Framework.Assert.AreEqual(expectedHash, actualHash);
			var actualValue = State.JsonModel.GetValue(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.AreEqual(expectedValue, actualValue);

			return this;
		}

		public JsonValueAsserter DoesNotExist() {
			var exists = State.JsonModel.ContainsField(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.IsFalse(exists);
			return this;
		}

		public JsonValueAsserter IsEmptyWritable() {
			// Expects a writable field whose decoded value is the empty string.
			return IsWritable(string.Empty);
		}

		/// <summary>
		/// A writable value must have no hash at all, and its stored value is URL-decoded before
		/// the comparison, so '%20' or '+' in storage matches a space.
		/// </summary>
		public JsonValueAsserter IsWritable(string expectedValue) {
			var actualHash = State.JsonModel.GetHash(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.IsNull(actualHash, "Writable value should not have hash.");
			var actualValueObj = State.JsonModel.GetValue(State.CurrentField.Id, State.CurrentRow);
			var actualValue = HttpUtility.UrlDecode(actualValueObj);
			NUnit.Framework.Assert.AreEqual(expectedValue, actualValue);

			return this;
		}

		/// <summary>
		/// Checks the hash as IsReadOnly does; the plain value is compared only in debug mode, and
		/// without debug the method throws NotImplementedException after the hash check.
		/// </summary>
		public JsonValueAsserter IsHidden(string expectedValue) {

			var actualHash = State.JsonModel.GetHash(State.CurrentField.Id, State.CurrentRow);
			NUnit.Framework.Assert.IsFalse(string.IsNullOrEmpty(actualHash), "ReadOnly value should have hash.");

			string modelSalt = null;
			var meta = new JsonValue((JObject)State.JsonModel.GetJson()["meta"], State.PrivateKey, false);
			meta.ReadSalt("instanceId", v => {
				modelSalt = v;
			});
			modelSalt = JsonValue.ComputeHash(modelSalt, null, null, State.PrivateKey);

			var salt = State.CurrentField.GetSalt(null, FieldIdentificator.Create(State.CurrentRow));
			var expectedHash = JsonValue.ComputeHash(expectedValue, salt, modelSalt, State.PrivateKey);

			NUnit.Framework.Assert.AreEqual(expectedHash, actualHash);


			if (State.Debug) {
				var actualValue = State.JsonModel.GetValue(State.CurrentField.Id, State.CurrentRow);
				NUnit.Framework.Assert.AreEqual(expectedValue, actualValue);
			} else {
				throw new System.NotImplementedException("Asserting IsHidden when not debug is not yet supported.");
			}

			return this;
		}

		/// <summary>
		/// Selects a row by Id and returns this same asserter, so the current field stays selected
		/// and can be checked in another row.
		/// </summary>
		public new JsonValueAsserter Inside(IFieldIdentificator groupId) {
			State.CurrentRow = groupId.Id;
			return this;
		}
	}

	public class JsonRowContainerAsserter : JsonAsserter {

		internal JsonRowContainerAsserter(JsonAsserterState state) : base(state) {
		}

		/// <summary>
		/// Passes when the current container has at least one row under the current row, and
		/// returns a plain JsonAsserter so the chain can go on to choose a field or container.
		/// </summary>
		public JsonAsserter HasRows() {
			var rows = State.JsonModel.GetRows(State.CurrentContainer.Id, State.CurrentRow);

			NUnit.Framework.Assert.IsNotEmpty(rows);

			return this;
		}

		/// <summary>
		/// Requires exactly rowCount rows under the current row.
		/// </summary>
		public JsonAsserter HasRows(int rowCount) {
			var rows = State.JsonModel.GetRows(State.CurrentContainer.Id, State.CurrentRow);

			NUnit.Framework.Assert.AreEqual(rowCount, rows.Length);

			return this;
		}
	}
}
