using System;
using System.ComponentModel.Design;
using System.IO;
using System.Net.NetworkInformation;
using eDocument.Core.Actions;

namespace eDocument.Examples.Actions
{
    /// <summary>
    /// This file describes an example for creating a custom action.
    /// This action has one property you can select, and it will create a file that it stores in the common share.
    /// </summary>
    [Action(typeof(CsvResponseItem))]
    public class CsvAction : IAction
    {
        private string _filePath;

        [ActionProperty(IsRequired = true, Description = "The path to the CSV file.")]
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Each run appends exactly one line; a missing file is created first and existing content
        /// is kept.
        /// </summary>
        public async System.Threading.Tasks.Task<Result> Execute(IActionContext context)
        {
            // Skriv dataene til filen, appender til slutten
            var writer = !File.Exists(_filePath) 
                ? File.CreateText(_filePath) 
                : new StreamWriter(_filePath, true);

            var item = context.GetResponseItem<CsvResponseItem>();
            var csvLine = item.GetData(context);

            // The line is written exactly as the response item built it, trailing comma included;
            // no header row is ever written.
            await writer.WriteLineAsync(csvLine).ConfigureAwait(false);
            writer.Close();

            return Result.SuccessFormat("Added line to {0}", _filePath);
        }
    }
}
