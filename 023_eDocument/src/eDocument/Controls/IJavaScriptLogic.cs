using System.Collections;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    /// <summary>
    /// Non-visual form logic that reads source fields, updates output fields and emits browser
    /// script.
    /// </summary>
    public interface IJavaScriptLogic : INonVisual
    {
        ArrayList SourceFields { get; set; }
        ArrayList OutputFields { get; set; }
        string[] JavaScriptEventNames { get; }
        /// <summary>
        /// The container identificator is passed so the same logic can yield distinct function
        /// names per container.
        /// </summary>
        string GetJavaScriptFunctionName(IFieldIdentificator containerIdentificator);

        bool CanGenerate { get; }
        string JavaScriptHelpers { get; }
        bool InvokeAtStartup { get; }

        Hashtable AdditionalInfo { get; set; }

        /// <summary>
        /// When the override flag is true, sourceFieldOnCurrentPageValue replaces the check of
        /// whether source fields are on the current page.
        /// </summary>
        string GenerateJavaScript(string sectionID, string conditionFailAction, ICoreModel model, IFieldIdentificator containerIdentificator, bool overrideIsSourceFieldOnCurrentPageCheck, bool sourceFieldOnCurrentPageValue);

        /// <summary>
        /// Indicates wheather logic contains at least one source field, that resolves into validatable field control. Validatable field control need to be present on HTML page, in order to be ableto validate for empty value.
        /// </summary>
        /// <returns></returns>
        bool ContainsSourceFields();

        /// <summary>
        /// Indicates wheather logic contains at least one output field, that resolves into validatable field control. Validatable field control need to be present on HTML page, in order to be able invoke change when source fields are changed.
        /// </summary>
        /// <returns></returns>
        bool ContainsOutputFields();
    }
}
