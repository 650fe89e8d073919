/*
 * A typed list of Signature objects over CollectionBase, each method forwarding to the inner List.
 */
namespace eDocument.Core.ResponseGen.Pdf
{
	public class SignatureCollection : System.Collections.CollectionBase
	{
      public int Add(Signature item)
		{
         return List.Add(item);
		}

      public void Insert(int index, Signature item)
		{
         List.Insert(index, item);
		}

      public void Remove(Signature item)
		{
         List.Remove(item);
		}

      public bool Contains(Signature item)
		{
         return List.Contains(item);
		}

      public int IndexOf(Signature item)
		{
         return List.IndexOf(item);
		}

      public void CopyTo(Signature[] array, int index)
      {
         List.CopyTo(array, index);
      }

      public Signature this[int index]
      {
         // Returns null for an index at or past Count instead of throwing, but a negative index
         // still reaches List and throws; the setter has no such check.
         get { return (index < List.Count ? (Signature)List[index] : null); }
         set {
             List[index] = value;
         }
         
        
      }
   }

}
