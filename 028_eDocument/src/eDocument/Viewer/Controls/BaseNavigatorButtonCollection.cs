/*
 * Typed wrapper over CollectionBase for BaseNavigatorButton items. Each member forwards to the
 * inner List, so indexes, nulls and duplicates behave as they do in CollectionBase.
 */
using System;

namespace eDocument.Viewer.Controls
{
   public class BaseNavigatorButtonCollection : System.Collections.CollectionBase
   {
      public int Add( BaseNavigatorButton item )
      {
         return List.Add( item );
      }

      public void Insert( int index, BaseNavigatorButton item )
      {
         List.Insert( index, item );
      }

      public void Remove( BaseNavigatorButton item )
      {
         List.Remove( item );
      }

      public bool Contains( BaseNavigatorButton item )
      {
         return List.Contains( item );
      }

      public int IndexOf( BaseNavigatorButton item )
      {
         return List.IndexOf( item );
      }

      public void CopyTo( BaseNavigatorButton[] array, int index )
      {
         List.CopyTo( array, index );
      }

      /// <summary>
      /// The getter casts each stored object back to BaseNavigatorButton.
      /// </summary>
      public BaseNavigatorButton this[ int index ]
      {
         get
         {
            return ( BaseNavigatorButton )List[ index ];
         }
         set
         {
            List[ index ] = value;
         }
      }
   }
}
