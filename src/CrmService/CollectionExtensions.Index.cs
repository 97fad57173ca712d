using System;
using System.Collections.Generic;

namespace PurchaseOrder.CrmService
{
   public static partial class CollectionExtensions
    {
       /// <summary>
       /// Finds the position of the first entry whose key equals key. On a miss index is -1.
       /// </summary>
       public static Boolean TryGetIndex<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> collection, TKey key, out int index)
       {
           for (index = 0; index < collection.Count; index++)
           {
               if (EqualityComparer<TKey>.Default.Equals(collection[index].Key, key)) { return true; }
           }
           index = -1;
           return false;
       }
    }
}
