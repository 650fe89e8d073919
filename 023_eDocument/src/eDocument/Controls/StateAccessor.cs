/*
 * Moves a text value between the ASP.NET session and a TextBox in the document model.
 * ReadFromState copies the session entry stored under Key into Field, and WriteToState copies
 * Field's string value back into that entry. StateAccess decides which of the two directions run,
 * and the two flags decide whether a missing value is passed on as null. Both directions do
 * nothing unless there is an HTTP context, a Field and a non-blank Key.
 */
namespace eDocument.Controls
{
    using System;
    using System.Web;
    using eDocument.Core.Model;

    [Serializable]
    public class StateAccessor : Field, INonVisual
    {
        private TextBox field;

        private string key;

        private string name;

        private bool readEmptyValueFromState;

        private bool writeEmptyValueToState;

        private StateAccess stateAccess;

        public StateAccess StateAccess
        {
            get { return stateAccess; }
            set { stateAccess = value; }
        }

        public bool ReadEmptyValueFromState
        {
            get { return readEmptyValueFromState; }
            set { readEmptyValueFromState = value; }
        }

        public bool WriteEmptyValueToState
        {
            get { return writeEmptyValueToState; }
            set { writeEmptyValueToState = value; }
        }

        public TextBox Field
        {
            get { return field; }
            set { field = value; }
        }

        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public override Field Clone()
        {
            return null;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public StateAccessor()
        {   
        }

        public void ReadFromState(ICoreModel model, IFieldIdentificator container)
        {
            if (!CanProceed())
            {
                return;
            }

            // ReadWrite also means read
            if (StateAccess == StateAccess.Read || StateAccess == StateAccess.ReadWrite)
            {
                // A missing session entry yields null; any other stored object is turned into text
                // by ToString, so a stored number 42 becomes "42".
                string value = ReadFromSession();

                WriteToFieldHelper(value, model);
            }
        }

        public void WriteToState(ICoreModel model)
        {
            if (!CanProceed())
            {
                return;
            }

            if (StateAccess == StateAccess.Write || StateAccess == StateAccess.ReadWrite)
            {
                // The value is read with a null container, so it comes from Field outside any
                // repeating container.
                object s = GetFieldValue(model, null);

                WriteToStateHelper(s);
            }
        }

        private void WriteToFieldHelper(string val, ICoreModel model)
        {
            // A null session value clears the field only when ReadEmptyValueFromState is set;
            // otherwise the field keeps its current content.
            if (val == null)
            {
                if (ReadEmptyValueFromState)
                {
                    InsertValueIntoField(null, model);
                }
            }
            else
            {
                InsertValueIntoField(val, model);
            }
        }

        private void WriteToStateHelper(object val)
        {
            // Likewise, a null field value overwrites the session entry with null only when
            // WriteEmptyValueToState is set.
            if (val == null)
            {
                if (WriteEmptyValueToState)
                {
                    InsertValueIntoSession(null);
                }
            }
            else
            {
                InsertValueIntoSession(val);
            }
        }
        
        private string GetFieldValue(ICoreModel model, IFieldIdentificator container)
        {
            string val = null;

            val = Field.GetStringValue(model, container);

            return val;
        }

        private bool CanProceed()
        {
            // A key of only spaces, such as "  ", counts as missing, as does running outside an
            // HTTP request.
            return HttpContext.Current != null && Field != null && key != null && key.Trim().Length > 0;
        }

        private string ReadFromSession()
        {
            string val = null;

            object stateVal = HttpContext.Current.Session[Key];
            if (stateVal != null)
            {
                val = stateVal.ToString();
            }
            return val;
        }

        private void InsertValueIntoField(string val, ICoreModel model)
        {
            // A TextBox subtype that also implements IChoiceControl is refused with an exception
            // instead of being written.
            if (Field is IChoiceControl)
                throw new Exception("Not supported StateAccessor field");

            Field.SetStringValue(val, model, null, false);
        }

        private void InsertValueIntoSession(object val)
        {
            HttpContext.Current.Session[Key] = val;
        }

    }
}
