/*
 * Pairs an edited object with the property value it had when it was added to a PropertyItem.
 */
namespace Utilities
   {
   internal class PropertyInstObj
      {
      public object Obj
         {
         get;
         set;
         }
      public object OldValue
         {
         get;
         set;
         }
      }
   }
