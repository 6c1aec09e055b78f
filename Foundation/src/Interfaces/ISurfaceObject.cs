namespace Foundation.Interfaces
{
   /// <summary>
   /// An object placed on a surface; placement moves and selects it through IMovable and ISelectable.
   /// </summary>
   public interface ISurfaceObject
   {
   }
}
