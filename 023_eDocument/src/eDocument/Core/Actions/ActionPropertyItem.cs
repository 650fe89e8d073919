/*
 * Holds one value and caption pair, the stored value and the text shown for it;
 * ActionPropertyItemRepository builds these, turning ints and Guids into strings first, and sorts
 * them by Caption.
 */
namespace eDocument.Core.Actions
{
    public class ActionPropertyItem
    {
        private string _value;
        private string _caption;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public ActionPropertyItem()
        { }

        public ActionPropertyItem(string value, string caption)
        {
            _value = value;
            _caption = caption;
        }
    }
}
