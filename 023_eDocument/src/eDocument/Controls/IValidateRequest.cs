/*
 * Carries what one validation needs: the mode, the model, the form, the container identificator,
 * the culture and the device name. It also holds flags for resources and workflow membership, and
 * every member is settable.
 */
using System.Globalization;
using System.Security.Cryptography;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Controls
{
        public interface IValidateRequest
        {
            ValidationMode ValidationMode { get; set; }
            ICoreModel Model { get; set; }
            priroRo Form { get; set; }
            IFieldIdentificator ContainerIdentificator { get; set; }
            CultureInfo Culture { get; set; }
            string DeviceName { get; set; }
            bool HasResources { get; set; }
            bool IsPartOfWorkflow { get; set; }
        }
}
