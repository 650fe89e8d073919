using System;
using eDocument.Controls;

namespace eDocument.Core.Fluent
{
	/// <summary>
	/// Defines the builder syntax for prefills with one input.
	/// </summary>
	/// <typeparam name="TOutput"></typeparam>
	public class SingleInputPrefillBuilder<TOutput>
		where TOutput : struct
	{
		private readonly SingleInputPrefillIntegrationBase<TOutput> _prefill;
		private IFieldContainer _fieldContainer;

		internal SingleInputPrefillBuilder(SingleInputPrefillIntegrationBase<TOutput> prefill)
		{
			_prefill = prefill;
		}

		/// <summary>
		/// Specifies the input to the prefill.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <returns></returns>
    /// <exception cref="System.ArgumentNullException">input</exception>
		/// <exception cref="System.ArgumentException">field must be added to a page before being used as an input in a prefillIntegration.</exception>
		public PrefillBuilderOutput<TOutput> Input(IInput input)
		{
			if (input == null)
				throw new ArgumentNullException(nameof(input));
			if (input.Parent == null)
				throw new ArgumentException("field must be added to a page before being used as an input in a prefillIntegration.");

			_prefill.InputField = input;

			// When the flag is set, the prefill is attached to the document and any Inside
			// container is ignored.
			if (Prefill.AddPrefillsToForm)
				input.Parent.ParentEDocument.AddPrefill(_prefill);
			else
			{
				if (_fieldContainer != null)
					_fieldContainer.AddField(_prefill);
				else
					input.Parent.AddField(_prefill);
			}

			return new PrefillBuilderOutput<TOutput>(_prefill);
		}

		/// <summary>
		///		Sets the field container the prefill should be added inside.
		/// </summary>
		/// <param name="fieldContainer">The field container.</param>
		/// <returns></returns>
		public SingleInputPrefillBuilder<TOutput> Inside(IFieldContainer fieldContainer)
		{
			_fieldContainer = fieldContainer;
			return this;
		}
	}

	/// <summary>
	/// Defines the builder syntax for prefills with multiple inputs.
	/// </summary>
	/// <typeparam name="TInput">The type of the input.</typeparam>
	/// <typeparam name="TOutput">The type of the output.</typeparam>
	public class MultipleInputPrefillBuilder<TInput, TOutput> : PrefillBuilderOutput<TOutput>
		where TInput : struct
		where TOutput : struct
	{
		private readonly MultipleInputPrefillIntegrationBase<TInput, TOutput> _multipleInputPrefillIntegrationBase;

		internal MultipleInputPrefillBuilder(MultipleInputPrefillIntegrationBase<TInput, TOutput> prefill)
			: base(prefill)
		{
			_multipleInputPrefillIntegrationBase = prefill;
		}

		/// <summary>
		/// Specifies an input to the prefill.
		/// </summary>
		/// <param name="inputType">Type of the input.</param>
		/// <param name="field">The field.</param>
		/// <returns></returns>
    /// <exception cref="System.ArgumentNullException">field</exception>
		/// <exception cref="System.ArgumentException">field must be added to a page before being used as an input in a prefillIntegration.</exception>
		public MultipleInputPrefillBuilder<TInput, TOutput> Input(TInput inputType, InputField field)
		{
			if (field == null)
				throw new ArgumentNullException(nameof(field));
			if (field.Parent == null)
				throw new ArgumentException("field must be added to a page before being used as an input in a prefillIntegration.");


			// The prefill is attached only when the first input is added. Later inputs only add
			// entries, which prevents it from being registered twice.
			if (_multipleInputPrefillIntegrationBase.InputFields.Count == 0)
			{
				if(Prefill.AddPrefillsToForm)
					field.Parent.ParentEDocument.AddPrefill(_prefill);
				else
					field.Parent.AddField(_prefill);
			}


			var inputField = new PrefillIntegrationInputField<TInput>();
			inputField.Field = field;
			inputField.PrefillData = inputType;
			_multipleInputPrefillIntegrationBase.InputFields.Add(inputField);

			return this;
		}
	}

	/// <summary>
	/// Defines the builder syntax for prefills with an output.
	/// </summary>
	/// <typeparam name="TOutput">The type of the output.</typeparam>
	public class PrefillBuilderOutput<TOutput>
		where TOutput : struct
	{
		/// <summary>
		/// The prefill
		/// </summary>
		protected readonly PrefillIntegrationBase<TOutput> _prefill;

		internal PrefillBuilderOutput(PrefillIntegrationBase<TOutput> prefill)
		{
			_prefill = prefill;
		}

		/// <summary>
		/// Specifies an output field on the prefill.
		/// </summary>
		/// <param name="type">The integration value.</param>
		/// <param name="field">The field.</param>
		/// <returns></returns>
		public PrefillBuilderOutput<TOutput> Output(TOutput type, ICoreModelField field)
		{
			return Output(type, field, null);
		}

		/// <summary>
		/// Specifies an output field on the prefill.
		/// </summary>
		/// <param name="type">The integration value.</param>
		/// <param name="dataGrid">The data grid.</param>
		/// <param name="append">Determines whether to append the result of the prefill to the end of existing rows in the data grid.</param>
		/// <returns></returns>
		public PrefillBuilderOutput<TOutput> Output(TOutput type, DataGrid dataGrid, bool append)
		{
			return Output(type, dataGrid, null, append ? PrefillIntegrationSetMode.Append : PrefillIntegrationSetMode.Replace);
		}

    /// <summary>
    /// Specifies an output field on the prefill and sets a lock-mode on the output.
    /// </summary>
    /// <param name="type">The integration value.</param>
    /// <param name="field">The field.</param>
    /// <param name="lockMode">The lock mode.</param>
    /// <returns></returns>
    public PrefillBuilderOutput<TOutput> Output(TOutput type, ICoreModelField field, PrefillIntegrationLockMode? lockMode)
    {
      return Output(type, field, lockMode, null);
    }

		/// <summary>
		/// Specifies an output field on the prefill and sets a lock-mode on the output.
		/// </summary>
		/// <param name="type">The integration value.</param>
		/// <param name="field">The field.</param>
		/// <param name="lockMode">The lock mode.</param>
		/// <param name="setMode">Determines whether to append the result to the output, or replace the contents of the output.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">field</exception>
		public PrefillBuilderOutput<TOutput> Output(TOutput type, ICoreModelField field, PrefillIntegrationLockMode? lockMode, PrefillIntegrationSetMode? setMode)
    {
      if (field == null)
        throw new ArgumentNullException(nameof(field));

      // Placement happens only for the first output. In page mode it is skipped when the prefill
      // already has a parent, for example one set by Input, and it does nothing when the field has
      // no parent.
      if (_prefill.OutputFields.Count == 0)
      {
				if(Prefill.AddPrefillsToForm)
					field.Parent.ParentEDocument.AddPrefill(_prefill);
				else
				{
					if(_prefill.Parent == null)
						(field as IField)?.Parent?.AddField(_prefill);
				}
      }

	    if (field is DataGrid dataGrid)
	    {
		    // Grid outputs start with no initial rows, so the prefill's result alone fills the
		    // grid.
		    dataGrid.InitialRows = 0;
	    }
			var outputField = new PrefillIntegrationOutputField<TOutput>();
      outputField.Field = field;
      outputField.PrefillData = type;
      outputField.LockMode = lockMode;
	    // When no set mode is given, the output replaces the existing value rather than appending
	    // to it.
	    outputField.SetMode = setMode ?? PrefillIntegrationSetMode.Replace;
	    _prefill.OutputFields.Add(outputField);

      return this;
    }
  }
}
