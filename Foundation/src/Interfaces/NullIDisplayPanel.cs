/*
 * Implements IDisplayPanel with members that do nothing, so callers can display, float, dock or
 * focus panels without a real window host; each call returns at once with no effect.
 */
using Utilities;
using System.Windows;

namespace Foundation.Interfaces
{
  public class NullIDisplayPanel : IDisplayPanel
  {
    #region IDisplayPanel Interface
    public void DisplayPanel(FormProxy formToDisplay)
    {
    }

    public void DisplayPanel(FormId formToDisplay)
    {
    }



    public void Float(FormId formToDisplay, Foundation.FormTypes formtype)
    {
    }

    public void Dock(FormId formToDisplay, Foundation.FormTypes formtype)
    {
    }

    public void ApplicationWindowFocus()
    {
    }

    #endregion
  }
}
