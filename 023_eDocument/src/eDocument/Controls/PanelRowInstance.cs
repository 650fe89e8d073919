using System;
using System.Xml;
using eDocument.Core.Util;

using Newtonsoft.Json;

namespace eDocument.Controls
{
	/// <summary>
	/// A single repeating row of a Panel. Every field value of the row is stored in the model under
	/// a FieldIdentificator built from RowInstanceID, so the ID must stay unique within the panel
	/// and stable for the row's lifetime.
	/// </summary>
	[Serializable]
	public class PanelRowInstance : eDocument.Core.IXMLDataSerializable, eDocument.Core.INameable, IRowInstance, eDocument.Core.Model.IFieldIdentificator, System.IComparable
	{

		private string _rowInstanceID;
		private Panel _parentPanel;

		/// <summary>
		/// Initializes PanelRowInstance;
		/// </summary>
		/// <param name="panelRowInstanceID">The PanelRowInstance ID.</param>
		/// <param name="parentPanel">The panel to which this row holds.</param>
		/// <exception cref="T:System.ArgumentNullException">if <paramref name="parentPanel"/> is null</exception>
		public PanelRowInstance(string panelRowInstanceID, Panel parentPanel)
		{
			// The parent is required because every member reads field definitions from it. The row
			// ID itself may be null.
			if (parentPanel == null)
				throw new ArgumentNullException("parentPanel");

			_rowInstanceID = panelRowInstanceID;
			_parentPanel = parentPanel;
		}
		/// <summary>
		/// Gets the parent panel.
		/// </summary>
		/// <value>The parent panel.</value>
		public Panel ParentPanel
		{
			get { return _parentPanel; }
		}

		/// <summary>
		/// Gets the row instance ID.
		/// </summary>
		/// <value>The row instance ID.</value>
		public string RowInstanceID
		{
			get { return _rowInstanceID; }
		}

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>The id.</value>
		public string OuterGuid => Id;

		public string Id
		{
			get
			{
				return _rowInstanceID;
			}
			set
			{
				// Changing the ID re-keys every model lookup for this row, so values stored under
				// the old ID are no longer found.
				_rowInstanceID = value;
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get
			{
				// Every row of the same panel gets the same element name. Rows are told apart only
				// by position in the output.
				if (ParentPanel != null && !string.IsNullOrEmpty(ParentPanel.PanelRowName))
					return NamingUtil.Instance.GetName(ParentPanel.PanelRowName);
				else
					return "undefined";
			}
			// The name is derived from the parent panel, so assignments are ignored.
			set
			{
			}

		}

		/// <summary>
		/// Gets the XML data.
		/// </summary>
		/// <returns>Returns the XML representation of the structure for specified Model</returns>
		public XmlElement GetXMLData(eDocument.Core.GetXMLDataRequest request)
		{
			XmlElement e = request.XmlDocument.CreateElement(Name);
			// The request is shared, mutable state. The current element and container are saved
			// here and restored before returning, so the caller's context is unchanged after this
			// row is written.
			XmlElement _pre = request.CurrentElement;
			eDocument.Core.Model.IFieldIdentificator _past = request.ContainerIdentificator;

			request.CurrentElement = e;
			if (ParentPanel != null && ParentPanel.Fields != null && ParentPanel.Fields.Count > 0)
			{
				// Child fields resolve their values through this container, which is how they read
				// this row's values rather than another row's.
				request.ContainerIdentificator = new eDocument.Core.Model.FieldIdentificator(RowInstanceID);
				foreach (Field f in ParentPanel.GetFields())
				{
					if (f == null)
						continue;

					// Hidden fields are left out of the XML entirely, not written as empty
					// elements.
					if (!f.EvaluateVisible(request.Model, request.ContainerIdentificator, false, true))
						continue;

					IInput c2 = f as IInput;
					if (c2 == null)
						continue;
					// A child may replace the container while writing, such as a nested panel.
					// Restoring it after each field keeps later siblings keyed to this row.
					eDocument.Core.Model.IFieldIdentificator __past = request.ContainerIdentificator;
					XmlElement k = c2.GetXMLData(request);
					if (k != null)
						e.AppendChild(k);

					request.ContainerIdentificator = __past;
				}
			}
			request.ContainerIdentificator = _past;
			request.CurrentElement = _pre;

			return e;
		}

		internal void AppendJsonData(eDocument.Core.Model.ICoreModel model, JsonWriter writer, eDocument.Core.ResponseGen.Json.Options options)
		{
			// A panel with no fields writes nothing at all, not even an empty object. The caller
			// must handle the missing value. A null ParentPanel throws here.
			if (ParentPanel.Fields == null || ParentPanel.Fields.Count == 0)
				return;

			writer.WriteStartObject();

			// Append child field data
			foreach (Field field in ParentPanel.Fields)
			{
				// Only interested in InputFields.
				if (field == null)
					continue;

				// Only InputField instances are written. Other IInput types included in the XML
				// output are skipped in JSON.
				var inputField = field as eDocument.Controls.InputField;
				if (inputField == null)
					continue;

				var identificator = new eDocument.Core.Model.FieldIdentificator(RowInstanceID);

				eDocument.Core.ResponseGen.Json.JsonExtension.WriteField(inputField, model, identificator, writer, options);
			}

			writer.WriteEndObject();
		}

		public void ClearValue(eDocument.Core.Model.ICoreModel model)
		{
			foreach (Field field in ParentPanel.GetFields())
			{
				if (field != null)
					field.ClearValue(model, new eDocument.Core.Model.FieldIdentificator(this.RowInstanceID), false);
			}
		}

		/// <summary>
		/// Gets a boolean value indicating whether containing fields in this row are empty according to <paramref name="model"/>.
		/// <para>This method is particularly useful whenever you need to check if the user has altered values.
		/// Typically when override <seealso cref="F:eDocument.Core.System.ICore.SaveData"/></para>
		/// </summary>
		public bool IsEmpty(eDocument.Core.Model.ICoreModel model)
		{
			foreach (Field field in ParentPanel.GetFields())
			{
				// TextBox is tested first so its own IsEmpty is used. Any other IInput falls back
				// to the interface method, and non-input fields never make the row non-empty. A
				// row with no fields counts as empty.
				if (field is TextBox)
				{
					TextBox inputField = ((TextBox)field);
					if (!inputField.IsEmpty(model, new eDocument.Core.Model.FieldIdentificator(RowInstanceID)))
						return false;
				}
				else if (field is IInput)
				{
					var inputField = ((IInput)field);
					if (!inputField.IsEmpty(model, new eDocument.Core.Model.FieldIdentificator(RowInstanceID)))
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Stores information about the initial values of this row. 
		/// This method is particularly interesting 
		/// when you need to figure out if any values has been changed.
		/// Typically override <seealso cref="F:eDocument.Core.System.ICore.SaveData"/>
		/// </summary>
		/// <exception cref="T:System.InvalidOperationException">If ParentPanel is null</exception>
		/// <exception cref="T:System.InvalidOperationException">If ParentPanel.Fields is null</exception>
		public void SetInitialState(eDocument.Core.Model.ICoreModel model)
		{
			if (ParentPanel == null)
				throw new InvalidOperationException("ParentPanel is null.");

			if (ParentPanel.Fields == null)
				throw new InvalidOperationException("ParentPanel.Fields is null.");


			// calculate the row hashcode
			model.SetField(new eDocument.Core.Model.Field(new eDocument.Core.Model.FieldIdentificator(RowInstanceID + "_initialState"), this.GetRowHashCode(model)));
		}

		/// <summary>
		/// Joins every non-null field value with "|", for example "a|b|". The result is only
		/// comparable within one process run, because string.GetHashCode is not stable across
		/// runtimes or 64-bit/32-bit builds. Different contents can also collide.
		/// </summary>
		private string GetRowHashCode(eDocument.Core.Model.ICoreModel model)
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			foreach (Field f in ParentPanel.Fields)
			{
				if (f != null)
				{
					builder.Append(f.GetStringValue(model, new eDocument.Core.Model.FieldIdentificator(RowInstanceID)));
					builder.Append("|");
				}
			}
			int rowHash = builder.ToString().GetHashCode();
			return rowHash.ToString();
		}

		/// <summary>
		/// Returns the RowInstanceId.
		/// </summary>
		public override string ToString()
		{
			return this.RowInstanceID;
		}

		/// <summary>
		/// Orders nothing. It returns 0 for equal Ids and -1 otherwise, including null or foreign
		/// objects, so it is only usable as an equality test, not for sorting.
		/// </summary>
		public int CompareTo(object other)
		{
			int result = -1;

			if (other != null)
			{
				PanelRowInstance cast = other as PanelRowInstance;
				if (cast != null)
				{
					if (this.Id == cast.Id)
						result = 0;
				}
			}

			return result;
		}
	}
}
