namespace Foundation.Interfaces
{
   /// <summary>
   /// One synchronisation choice.
   /// </summary>
   public class SyncChoices
   {
   }
}
