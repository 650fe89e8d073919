/*
 * Helpers for executable fields: hashing their current input values, describing their input and
 * output field ids as JSON for the viewer, and reading or writing an execution state stored as
 * JSON text in a field's string value. SetExecutableState writes the state with Json.NET and
 * GetExecutableState parses it back, falling back to a state that wraps the raw text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using eDocument.Core.Model;

namespace eDocument.Controls
{
    internal static class ExecutableUtils
    {
        /// <summary>
        /// Joins every input field's current value in list order and returns the string hash, so a
        /// change in any value or in the input order usually changes the result.
        /// </summary>
        public static int GetInputHash(IInputOutput inputOutput, ICoreModel model, IFieldIdentificator container)
        {
            if (inputOutput.Input == null)
                return "__priroro:no_input".GetHashCode();
            else
            {
                var sb = new System.Text.StringBuilder();
                foreach (var field in inputOutput.Input)
                {
                    sb.Append(field.GetStringValue(model, container));
                    // The separator keeps value boundaries apart: "ab" and "" give "ab||", while
                    // "a" and "b" give "a|b|".
                    sb.Append("|");
                }
                var hash = sb.ToString().GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Serializes the executable.
        /// </summary>
        /// <param name="executable">The executable.</param>
        /// <returns>JSON object or NULL</returns>
        public static JObject JsonSerialize(IExecutable executable, JsonSerializeContext jsonSerializeContext)
        {
            // SerializationMode is a nullable flags value compared for equality, so a null mode or
            // Designer | Viewer also returns null.
            if (jsonSerializeContext.SerializationMode != JsonSerializeContext.Mode.Viewer)
                return null;

            // An executable without inputs produces no JSON, even when it has outputs.
            if (executable.Input == null || executable.Input.Count == 0)
                return null;

            JObject exec = new JObject();

            JArray inputs = new JArray();
            exec.Add("inputs", inputs);
            foreach (var input in executable.Input)
            {
                if (input == null)
                    continue;

                JObject f = new JObject();
                inputs.Add(f);
                f["id"] = input.Id; 
            }

            JArray outputs = new JArray();
            exec.Add("outputs", outputs);
            if (executable.Output != null)
            {
                foreach (var output in executable.Output)
                {
                    if (output == null)
                        continue;

                    JObject f = new JObject();
                    outputs.Add(f);
                    f["id"] = output.Id;
                }
            }

            return exec;
        }

        public static ExecutableState GetExecutableState(Field executable, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var stateString = executable.GetStringValue(model, containerIdentificator);
            var defaultValue = new ExecutableState() { Value = stateString };
            ExecutableState prefillState = defaultValue;

            if (!string.IsNullOrWhiteSpace(stateString))
            {
                try
                {
                    // Text that is not valid JSON throws and the exception is swallowed, and JSON
                    // null deserializes to null; both cases keep the default state whose Value
                    // holds the raw text.
                    prefillState = JsonConvert.DeserializeObject<ExecutableState>(stateString);
                    if (prefillState == null)
                        prefillState = defaultValue;
                }
                catch { }
            }

            return prefillState;
        }

        public static void SetExecutableState(Field field, ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var fieldContainer = field.GetRealContainer(model, containerIdentificator);
            var firstIdentificator = fieldContainer?.FirstOrDefault();
            // The state goes to the first identificator of the field's real container, or to null
            // when that container is missing or empty.
            field.SetStringValue(JsonConvert.SerializeObject(state), model, firstIdentificator, false);
        }
    }
}
