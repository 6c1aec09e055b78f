using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Utilities
{
  /// <summary>
  /// Links a live Form to its FormId, available variants, type and requested state for the display
  /// handlers.
  /// </summary>
  public class FormProxy
  {
    private Form _form;
    private FormId _formId;
    private FormsAvailable _formsAvailable;
    private Foundation.FormTypes _formType;
    private FormStates _requiredState;

    public FormProxy(Form form, FormId formId, FormsAvailable formsAvailable, Foundation.FormTypes formType)
    {
      _form = form;
      this.FormId = formId;
      this.FormsAvailable = formsAvailable;
      this.FormType = formType;
      // Callers must opt in to designer loading explicitly.
      this.LoadInDesigner = false;
    }

    public Form Form
    {
      get
      {
        return _form;
      }
      set
      {
        _form = value;
      }
    }

    public FormId FormId
    {
      get
      {
        return _formId;
      }
      set
      {
        _formId = value;
      }
    }

    public FormsAvailable FormsAvailable
    {
      get
      {
        return _formsAvailable;
      }
      set
      {
        _formsAvailable = value;
      }
    }

    public Foundation.FormTypes FormType
    {
      get
      {
        return _formType;
      }
      set
      {
        _formType = value;
      }
    }

    public FormStates RequiredState
    {
      get
      {
        return _requiredState;
      }
      set
      {
        _requiredState = value;
      }
    }

    /// <summary>
    /// Always reads false. Values assigned from outside are discarded, and the callback side
    /// handles recycling.
    /// </summary>
    public bool IsRecycable
    {
      get
      {
        return false;
      }
      set
      {
        // This is a cheat to allow for exernal module instatiation of the FormProxy
        // We bury the code in a call back. The callbacks know the handling of 
        // the forms already, so maintaining that in the common interface isn't
        // as necessary as plugging in the mechanism that drives it from the
        // backend (callback site) where the logic needs to reside.
      }
    }

    /// <summary>
    /// Display controls if the panel should load in the designer mode or if the non-core panel
    /// should be created inside the designer.  This property is always false unless the entity
    /// creating the FormProxy explicitly sets it to true.
    /// </summary>
    public bool LoadInDesigner
    {
      get;
      set;
    }
  }
}
