namespace Foundation.Interfaces
{
   /// <summary>
   /// An element shown on a zoomable surface.
   /// </summary>
   public interface IZoomElement
   {
   }
}
