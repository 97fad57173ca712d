/*
 * Lets a list of key/value pairs act as a dictionary, where every method finds a key's entry
 * through TryGetIndex. SetItem removes the entry found at that index before adding, so it does not
 * store a second entry for that key.
 */
using System;
using System.Collections.Generic;

namespace PurchaseOrder.CrmService
{
   public static partial class CollectionExtensions
    {
       public static TValue GetItem<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> collection, TKey key)
       {
           TValue value;
           if (collection.TryGetValue(key, out value)) { return value; }
           throw new KeyNotFoundException("Key = " + key);
       }

       public static void SetItem<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> collection, TKey key, TValue value)
       {
           int index;
           if (collection.TryGetIndex(key, out index))
           {
               collection.RemoveAt(index);
           }
           // An array value becomes a List of its element type, so an int[] turns into List<int>.
           // When TValue cannot hold that list, the cast fails and the array is kept as given.
           Array valueArray = value as Array;
           if (null != valueArray)
           {
               Type constructorType = typeof(List<>).GetGenericTypeDefinition().MakeGenericType(valueArray.GetType().GetElementType());
               object tryValue = Activator.CreateInstance(constructorType, valueArray);
               try { value = (TValue)tryValue; }
               catch (InvalidCastException) { }
           }
           // The new pair is appended, so replacing a key moves it to the end of the list.
           collection.Add(new KeyValuePair<TKey, TValue>() { Key = key, Value = value });
       }

       public static Boolean ContainsKey<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> collection, TKey key)
       {
           int index;
           return collection.TryGetIndex(key, out index);
       }

       public static Boolean TryGetValue<TKey, TValue>(this IList<KeyValuePair<TKey, TValue>> collection, TKey key, out TValue value)
       {
           int index;
           if (collection.TryGetIndex(key, out index))
           {
               value = collection[index].Value;
               return true;
           }
           value = default(TValue);
           return false;
       }
    }
}
