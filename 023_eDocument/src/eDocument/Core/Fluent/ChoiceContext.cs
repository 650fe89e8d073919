/*
 * Fluent steps that add options to the choice field the shared FormBuilder is building. Every
 * overload works on Builder.CurrentChoice, so a choice must be current before any Option call.
 * Each option is added to that choice's Options list, and in the name-based paths it is linked
 * back through ParentField. When the builder is mounted, the name-plus-out overload reuses an
 * option of the same name, and in Read mode it refuses to create one that does not exist.
 */
namespace eDocument.Core.Fluent
{
    using eDocument.Controls;
    using System;

    public class ChoiceContext : PageContext, IChoiceContext, IPageContext, IFormContext 
    {

        internal ChoiceContext(FormBuilder builder) : base(builder)
        {
        }

        private FieldOption AddOption(string name)
        {
            FieldOption fieldOption = new FieldOption();
            // A null or empty name gets a generated name from the current count. With two options
            // already present, the new one is named Option3.
            if (!string.IsNullOrEmpty(name))
                fieldOption.Name = name;
            else
                fieldOption.Name = "Option" + (Builder.CurrentChoice.Options.Count + 1);
            Builder.CurrentChoice.Options.Add(fieldOption);
            fieldOption.ParentField = (Builder.CurrentChoice as Field);
            fieldOption.Caption = fieldOption.Name; // by default, Caption == Name
            return fieldOption;
        }

        // used to map a field from a mounted form to this instance
        private FieldOption AddOption(FieldOption option)
        {
            Builder.CurrentChoice.Options.Add(option);
            option.ParentField = (Builder.CurrentChoice as Field);
            return option;
        }

        public IChoiceContext Option(
            string name
        )
        {
            AddOption(name);
            return new ChoiceContext(Builder);
        }

        public IChoiceContext Option(
            out FieldOption option
        )
        {
            // The cast picks the string overload of AddOption, since a bare null would be
            // ambiguous between string and FieldOption. The null name then gets a generated name.
            option = AddOption((string)null);
            return this;
        }

        public IChoiceContext Option(
            string name,
            out FieldOption option
        )
        {
            // Unlike the name-only overload, a null name is rejected here rather than replaced by
            // a generated name.
            if (name == null)
                throw new ArgumentNullException("name");
            if(!Builder.IsMounted)
                option = AddOption(name);
            else
            {
                FieldOption exists = null;
                // Against a mounted form, the first option whose name matches under ordinal,
                // case-sensitive string equality is reused instead of adding a duplicate.
                foreach(var existing in Builder.CurrentChoice.Options)
                {
                    if(existing.Name == name)
                    {
                        exists = existing;
                        break;
                    }
                }

                if(exists != null)
                {
                    option = exists;
                    // A reused option is re-linked to the current choice object.
                    option.ParentField = (Builder.CurrentChoice as Field);
                }
                else
                {
                    // In Read mode a mounted form cannot gain options. In any other mode a missing
                    // option is created as in the unmounted case.
                    if(Builder.Mode == FormBuilder.MountMode.Read)
                        throw new ArgumentException($"You tried to map a field that doesn't exist in the mounted form, and MountMode is Read: '{name}'");
                    option = AddOption(name);
                }
            }

            return this;
        }

        public IChoiceContext Option(
            string name,
            string caption
        )
        {
            // The constructor receives name, caption and current choice directly, so no generated
            // name or mount lookup applies.
            FieldOption fieldOption = new FieldOption(name, caption, Builder.CurrentChoice);
            Builder.CurrentChoice.Options.Add(fieldOption);
            return this;
        }

        public IChoiceContext Option(
            string name,
            string caption,
            out FieldOption option
        )
        {
            option = new FieldOption(name, caption, Builder.CurrentChoice);
            Builder.CurrentChoice.Options.Add(option);
            return this;
        }

        public IChoiceContext EndPanel()
        {
            Builder.EndPanel();
            return this;
        }
    }
}
