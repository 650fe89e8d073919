/*
 * Wraps one signature text; the parameterless constructor starts from an empty string, the other
 * stores the argument as given, even null.
 */
namespace eDocument.Core.ResponseGen.Pdf
{
	public class Signature
   {
      private string text;

      public string Text
      {
	   get { return text; }
	   set { text = value; }
      }

      public Signature()
      {
	   text = "";
      }

      public Signature(string text)
      {
         this.text = text;
      }

   }
}
