namespace Foundation.Interfaces
{
   /// <summary>
   /// The type of a processing object.
   /// </summary>
   public class ProcessingObjectType
   {
   }
}
