using eDocument.Core.Model;
using eDocument.DOM;
using System.Globalization;

namespace eDocument.Controls
{
    /// <summary>
    /// Represents parameter and context information for field validation
    /// </summary>
    public sealed class ValidateRequest : IValidateRequest
    {
        private ValidationMode _validationMode;
        /// <summary>
        /// Represents validation mode with form is being validated
        /// </summary>
        public ValidationMode ValidationMode
        {
            get { return _validationMode; }
            set { _validationMode = value; }
        }

        private ICoreModel _model;
        /// <summary>
        /// Holds core model for context
        /// </summary>
        public ICoreModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// Holds form being validated
        /// </summary>
        public priroRo Form { get; set; }
        private IFieldIdentificator _containerIdentificator;

        /// <summary>
        /// Holds field container identificator
        /// </summary>
        public IFieldIdentificator ContainerIdentificator { get { return _containerIdentificator; } set { _containerIdentificator = value; } }

        /// <summary>
        /// Culture current user
        /// </summary>
        public CultureInfo Culture { get; set; }
        /// <summary>
        /// Current device being used to communicate
        /// </summary>
        public string DeviceName { get; set;}

        /// <summary>
        /// Neither constructor sets these two flags, so they stay false unless assigned.
        /// </summary>
        public bool HasResources { get; set; }
        public bool IsPartOfWorkflow { get; set; }
        
        /// <summary>
        /// Only code in the same assembly can create a request without a model. Model then stays
        /// null until it is set.
        /// </summary>
        internal ValidateRequest()
        {
           
        }

        /// <param name="validationMode">Represents validation mode with form is being validated.</param>
        /// <param name="coreModel">Core model</param>
        /// <param name="form">Represents form is being validated.</param>
        /// <param name="containerIdentificator">Holds field container identificator.</param>
        /// <param name="rawInputValue">Holds what user sent in via inflate request.</param>
        public ValidateRequest(ValidationMode validationMode, ICoreModel coreModel, priroRo form, IFieldIdentificator containerIdentificator = null, string rawInputValue = null)
        {
            // Only the model is required. The form and container identificator may be null, and
            // the container defaults to null.
            if (coreModel == null)
            {
                throw new System.ArgumentNullException(nameof(coreModel));
            }
            // Culture and DeviceName are left null here. Callers must assign them when they are
            // needed.
            ValidationMode = validationMode;
            Model = coreModel;
            ContainerIdentificator = containerIdentificator;
            Form = form;
        }


    }
}
