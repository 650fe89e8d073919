/*
 * Contract for fields executed on the server: Execute runs asynchronously against a model and
 * container. Per-instance state is read and written through GetExecutableState, SetExecutableState
 * and IsExecuted. Input and Output fields come from IInputOutput, and JsonSerialize writes the
 * executable into a JObject.
 */
using eDocument.Core.PrefillExecution;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using eDocument.Core.Model;
using eDocument.Controls.Enhetsregisteret;
using eDocument.ValnoTec;

namespace eDocument.Controls
{
        /// <summary>
        /// Defines an object that can be executed on the server
        /// </summary>
        public interface IExecutable : IInputOutput
        {
            Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container);
            ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator);
            void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator);
            bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator);
            JObject JsonSerialize(JsonSerializeContext context);
            int? RequiredSecurityLevel { get; }
            bool IsExecutableDisabled { get; }
        }
}
