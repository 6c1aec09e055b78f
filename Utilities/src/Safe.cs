namespace Utilities
   {
   /// <summary>
   /// Conversions from text that never throw: text that does not parse gives the default.
   /// </summary>
   public static class Safe
      {
      public static int ToInt (string s)
         {
         int val;
         return int.TryParse (s, out val) ? val : 0;
         }

      public static ushort ToUShort (string s, ushort defaultValue)
         {
         ushort val;
         return ushort.TryParse (s, out val) ? val : defaultValue;
         }
      }
   }
