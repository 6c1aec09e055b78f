using System.IO;

namespace Utilities
   {
   public static class MemoryStreamHelper
      {
      /// <summary>
      /// The whole file in a memory stream positioned at its start.
      /// </summary>
      public static MemoryStream MemoryStreamFromFile (string fileName)
         {
         return new MemoryStream (File.ReadAllBytes (fileName));
         }
      }
   }
