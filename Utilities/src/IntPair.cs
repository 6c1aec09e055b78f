namespace Utilities
   {
   /// <summary>
   /// A plain pair of ints.
   /// </summary>
   public struct IntPair
      {
      public int Value1;
      public int Value2;

      public IntPair (int v1, int v2)
         {
         Value1 = v1;
         Value2 = v2;
         }
      }
   }
