/*
 * Builds one CSV line from the document's field values and exposes it as a mutable string response
 * item. Load walks the document with DocumentReader and appends each field's value in quotes
 * followed by a comma, and UpdateData replaces the accumulated text as a whole.
 */
using System;
using System.Text;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.DOM;
using eDocument.Core.Model;
using Field = eDocument.Controls.Field;

namespace eDocument.Examples.Actions
{
    [ResponseItem]
    public class CsvResponseItem : IMutableResponseItem<string>
    {
        /// <summary>
        /// The constructor creates this buffer empty, Load appends to it, UpdateData replaces it
        /// and GetData reads it, so calling Load twice appends every value twice.
        /// </summary>
        private StringBuilder _data;

        /// <summary>
        /// Hack to get the values in the correct sequence
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public Result Load(IActionContext context)
        {
            new DocumentReader(context.Document, null, true).Read(delegate(Field field, IFieldIdentificator container)
            {
                // Example: fields holding A and B produce "A","B", which keeps a trailing comma
                // after the last value.
                _data.AppendFormat("\"{0}\",", field.GetStringValue(context.CoreModel));
            });
            return Result.Ok;
        }

        #region Implementation of IResponseItem<string>

        public CsvResponseItem()
        {
            _data = new StringBuilder();
        }

        public string GetData(IActionContext context)
        {
            return _data.ToString();
        }

        public void UpdateData(string data, IActionContext context)
        {
            if (data == null) throw new ArgumentNullException("data");

            _data = new StringBuilder(data);
        }

        #endregion
    }
}
