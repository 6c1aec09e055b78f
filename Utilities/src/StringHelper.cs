using System.Text;

namespace Utilities
   {
   public static class StringHelper
      {
      /// <summary>
      /// The UTF-8 bytes of the string, as a default StreamReader reads them back.
      /// </summary>
      public static byte[] StringToByteArray (string s)
         {
         return Encoding.UTF8.GetBytes (s);
         }
      }
   }
