namespace Foundation.Interfaces
{
   /// <summary>
   /// An item shown in the venue explorer.
   /// </summary>
   public interface IVenueExplorerItem
   {
   }
}
