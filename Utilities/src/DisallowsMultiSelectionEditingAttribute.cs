using System;

namespace Utilities
   {
   /// <summary>
   /// Marks a property that the property grid edits only when one object is selected.
   /// </summary>
   [AttributeUsage (AttributeTargets.Property)]
   public class DisallowsMultiSelectionEditingAttribute : Attribute
      {
      }
   }
