namespace Foundation.Interfaces
{
   /// <summary>
   /// One page of the settings dialog.
   /// </summary>
   public interface IOptionsPage
   {
   }
}
