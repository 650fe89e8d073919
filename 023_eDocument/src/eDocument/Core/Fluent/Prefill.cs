using System;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;

namespace eDocument.Core.Fluent
{
  /// <summary>
  /// Provides methods for building prefill integrations using a fluent syntax.
  /// </summary>
  public class Prefill
  {
    /// <summary>
    /// Specifies that the prefill will use a field relation.
    /// </summary>
    /// <param name="fieldRelation">The field relation.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentNullException">fieldRelation</exception>
    public static FieldRelationPrefillBuilder Using(FieldRelation fieldRelation)
    {
      if(fieldRelation == null)
        throw new ArgumentNullException(nameof(fieldRelation));

      return new FieldRelationPrefillBuilder(fieldRelation);
    }

    /// <summary>
    /// Specifies that the prefill will use a prefill integration with a single input.
    /// </summary>
    /// <typeparam name="TOutput"></typeparam>
    /// <param name="prefill">The prefill.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentNullException">prefill</exception>
    public static SingleInputPrefillBuilder<TOutput> Using<TOutput>(SingleInputPrefillIntegrationBase<TOutput> prefill)
		  where TOutput : struct
    {
      if (prefill == null)
        throw new ArgumentNullException(nameof(prefill));

      return new SingleInputPrefillBuilder<TOutput>(prefill);
    }

    /// <summary>
    /// Specifies that the prefill will use a prefill integration with multiple inputs.
    /// </summary>
    /// <typeparam name="TInput">The type of the input.</typeparam>
    /// <typeparam name="TOutput">The type of the output.</typeparam>
    /// <param name="prefill">The prefill.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentNullException">prefill</exception>
    public static MultipleInputPrefillBuilder<TInput, TOutput> Using<TInput, TOutput>(MultipleInputPrefillIntegrationBase<TInput, TOutput> prefill)
      where TInput : struct
      where TOutput : struct
    {
      if (prefill == null)
        throw new ArgumentNullException(nameof(prefill));

      return new MultipleInputPrefillBuilder<TInput, TOutput>(prefill);
    }

    /// <summary>
    /// Specifies that the prefill will use a prefill integration without inputs.
    /// </summary>
    /// <typeparam name="TOutput">The type of the output.</typeparam>
    /// <param name="prefill">The prefill.</param>
    /// <returns></returns>
    /// <exception cref="System.ArgumentNullException">prefill</exception>
    public static PrefillBuilderOutput<TOutput> Using<TOutput>(NoInputPrefillIntegrationBase<TOutput> prefill)
		  where TOutput : struct
    {
      if (prefill == null)
        throw new ArgumentNullException(nameof(prefill));

      return new PrefillBuilderOutput<TOutput>(prefill);
    }

    /// <summary>
    /// Ensures that the specified fields are usable in a prefill integration.
    /// </summary>
    /// <param name="fields">The fields.</param>
    /// <exception cref="System.ArgumentException"></exception>
    public static void Fields(params InputField[] fields)
    {
      foreach (var field in fields)
      {
        // Only InputField is checked here. A field needs a name before Code can be copied from it.
        if (string.IsNullOrEmpty(field.Name))
          throw new ArgumentException($"Field {(string.IsNullOrEmpty(field.Caption) ? field.GetType().Name : field.Caption)} doesn't have a name. To enable prefill for a field, the field's name must be set.");

        // Code is overwritten with Name, so the two always match after this call.
        field.Code = field.Name;
      }
    }

		/// <summary>
		/// If this property is set to true, any prefill integrations specified using the fluent prefill syntax
		/// will be attached to the current forms metadata. 
		/// Otherwise, the integration will be placed on the containing eDocument page.
		/// </summary>
		/// <value>
		/// true if the prefill should be added to the form; otherwise, false.
		/// </value>
		/// <remarks>
		/// The environment this script operates inside defines the default behavior for this property.
		/// </remarks>
		internal static bool AddPrefillsToForm { get; set; }
  }
}
