using System;

namespace Utilities
   {
   /// <summary>
   /// Says whether the colour chooser of a property shows its opacity controls.
   /// </summary>
   [AttributeUsage (AttributeTargets.Property)]
   public class ColorChooserOpacityEnabledAttribute : Attribute
      {
      public ColorChooserOpacityEnabledAttribute (bool isOpacityEnabled)
         {
         IsOpacityEnabled = isOpacityEnabled;
         }

      public bool IsOpacityEnabled { get; private set; }
      }
   }
