namespace Foundation.Interfaces
{
   /// <summary>
   /// The view model of one way point of a wire.
   /// </summary>
   public interface IWayPointViewModel
   {
   }
}
