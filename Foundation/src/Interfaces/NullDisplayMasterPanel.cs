using Utilities;

namespace Foundation.Interfaces
{
  /// <summary>
  /// Does nothing for any panel name and always reports success.
  /// </summary>
  public class NullDisplayMasterPanel : IDisplayMasterPanel
  {
    /// <summary>
    /// Note: The Active flag is not indended to activate the panel, it is intended
    /// to tell external applications whether the panel is currently in focus, and should
    /// be implemented by implementers of this interface.
    /// </summary>
    /// <param name="panelName">Will be "MasterPanel" or "Pairs"</param>
    public bool ActivatePanel(string panelName)
    {
      return true;
    }
  }
}
