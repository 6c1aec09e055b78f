namespace Foundation.Interfaces
{
   /// <summary>
   /// The synchronisation preferences.
   /// </summary>
   public class SyncPreferences
   {
   }
}
