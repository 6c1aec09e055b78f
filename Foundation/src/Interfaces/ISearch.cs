namespace Foundation.Interfaces
{
   /// <summary>
   /// A search over the venue's objects.
   /// </summary>
   public interface ISearch
   {
   }
}
