/*
 * Holds a Confirm flag for a designer delete, which the constructor sets to true by default.
 */
namespace eDocument.Designer.Events
{
    public class DesignerDeleteArgs
    {
        private bool confirm;
        public bool Confirm
        {
            get { return confirm; }
            set { confirm = value; }
        }
        public DesignerDeleteArgs()
        {
            this.confirm = true;
        }
    }
}
