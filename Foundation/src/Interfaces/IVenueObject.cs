namespace Foundation.Interfaces
{
   /// <summary>
   /// An object of the venue.
   /// </summary>
   public interface IVenueObject
   {
   }
}
