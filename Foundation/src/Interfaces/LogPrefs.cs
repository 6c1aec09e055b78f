namespace Foundation.Interfaces
{
   /// <summary>
   /// The event log preferences.
   /// </summary>
   public class LogPrefs
   {
   }
}
