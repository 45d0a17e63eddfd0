 /*
  * Lets a holder expose its whole list of items and replace it.
  */
 using System.Collections.Generic;

 namespace EntityCache.Business
 {
     public interface ISwipeable<T>
     {
         List<T> GetItems();
         void SetItems(List<T> items);
     }
 }
