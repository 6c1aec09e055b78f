/*
 * A mutable value type of three ints; the preset XML helpers store preset, device and recall
 * action in Value1 to Value3.
 */
namespace Utilities
   {
   public struct IntTriple
      {
      public int Value1;
      public int Value2;
      public int Value3;

      public IntTriple (int v1, int v2, int v3)
         {
         Value1 = v1;
         Value2 = v2;
         Value3 = v3;
         }
      }
   }
