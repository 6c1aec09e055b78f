namespace Foundation.Interfaces
{
   /// <summary>
   /// The type of a processing object's property.
   /// </summary>
   public class ProcessingPropertyType
   {
   }
}
