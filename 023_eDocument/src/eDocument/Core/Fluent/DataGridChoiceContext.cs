/*
 * Option-building steps for a choice that belongs to a data grid. Each call appends to
 * Builder.CurrentChoice.Options and returns this context for chaining. There is no mount lookup
 * here, so every call adds a new option even when one with the same name already exists.
 */
namespace eDocument.Core.Fluent
{
    using eDocument.Controls;

    public class DataGridChoiceContext : DataGridContext, IDataGridChoiceContext, IDataGridContext, IPageContext, IFormContext 
    {
        internal DataGridChoiceContext(FormBuilder builder) : base(builder)
        {
        }

        private FieldOption AddOption(string name)
        {
            FieldOption fieldOption = new FieldOption();
            // Null or empty names become Option plus count+1, so the first unnamed option is
            // Option1.
            if (!string.IsNullOrEmpty(name))
                fieldOption.Name = name;
            else
                fieldOption.Name = "Option" + (Builder.CurrentChoice.Options.Count + 1);
            // The caption is copied before the option is added. Either way, a new option's caption
            // starts equal to its name.
            fieldOption.Caption = fieldOption.Name; // by default, Caption == Name
            Builder.CurrentChoice.Options.Add(fieldOption);
            fieldOption.ParentField = (Builder.CurrentChoice as Field);
            return fieldOption;
        }

        public IDataGridChoiceContext Option(
            string name
        )
        {
            this.AddOption(name);
            return this;
        }

        public IDataGridChoiceContext Option(
            out FieldOption option
        )
        {
            option = this.AddOption(null);
            return this;
        }

        public IDataGridChoiceContext Option(
            string name,
            out FieldOption option
        )
        {
            // Null is rejected, but an empty string still reaches AddOption and gets a generated
            // name.
            if (name == null)
                throw new global::System.ArgumentNullException("name");
            option = this.AddOption(name);
            return this;
        }

        public IDataGridChoiceContext Option(
            string name,
            string caption
        )
        {
            FieldOption fieldOption = new FieldOption(name, caption, Builder.CurrentChoice);
            Builder.CurrentChoice.Options.Add(fieldOption);
            return this;
        }

        public IDataGridChoiceContext Option(
            string name,
            string caption,
            out FieldOption option
        )
        {
            // Name and caption go straight to the constructor, so an empty name is not replaced
            // here.
            option = new FieldOption(name, caption, Builder.CurrentChoice);
            Builder.CurrentChoice.Options.Add(option);
            return this;
        }
    }
}
