/*
 * Holds the saved layout of one form: its id, position, size, type, window state and whether it
 * floats. A state is built either from an id and type, or from a Form element read through an
 * XmlTextReader or an XElement. ToXml writes the same attributes back, so either XML constructor
 * can read a saved element again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;  

namespace Utilities
{
  public class FormState
  {
    private FormId _formId;
    private Point _location;
    private Size _size;
    private Foundation.FormTypes _formType;
    private FormWindowState _windowState;
    /// <summary>
    /// Defaults to true only for states built from an id and type; both XML constructors overwrite
    /// it from the IsFloating attribute.
    /// </summary>
    private bool _isFloating = true;

    /// <summary>
    /// FormState - Normal initialization Constructor
    /// </summary>
    /// <param name="formId"></param>
    /// <param name="formType"></param>
    public FormState(FormId formId, Foundation.FormTypes formType)
    {
      // Location and Size keep their default values, the origin point and zero size, until they
      // are set.
      _formId = formId;
      FormType = formType;
      this.LoadInDesigner = false;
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

    public Point Location
    {
      get
      {
        return _location;
      }
      set
      {
        _location = value;
      }
    }

    public Size Size
    {
      get
      {
        return _size;
      }
      set
      {
        _size = value;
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

    /// <summary>
    /// Reading always gives false and writing is ignored. This lets the XML constructors assign the
    /// stored value, while ToXml always writes False.
    /// </summary>
    public bool IsRecyclePoint
    {
      get
      {
        return false;
      }
      set
      {
        // This is a cheat to allow for persistance and serialization,
        // because we are using FormState as the information store
        // and we need to write it out and read it back in.  So we can 
        // accept this parameter, but always return false (as it was)
      }
    }

    public bool LoadInDesigner
    {
      get;
      set;
    }

    public FormWindowState WindowState
    {
      get
      {
        return _windowState;
      }
      set
      {
        _windowState = value;
      }
    }

    public bool IsFloating
    {
      get
      {
        return _isFloating;
      }
      set
      {
        _isFloating = value;
      }
    }

    /// <summary>
    /// Reads the attributes of the element the reader is currently on, without moving the reader. A
    /// missing IsFloating or IsRecyclePoint attribute reads as false, because Convert.ToBoolean
    /// treats a null string as false. A missing LoadInDesigner falls back to false, so elements
    /// without it still load.
    /// </summary>
    public FormState(XmlTextReader r)
    {
      _formId = FormId.FromString(r.GetAttribute("FormId"));

      PointConverter pConverter = new PointConverter();
      Location = (System.Drawing.Point)pConverter.ConvertFromInvariantString(r.GetAttribute("Location"));
      SizeConverter sConverter = new SizeConverter();
      Size = (System.Drawing.Size)sConverter.ConvertFromInvariantString(r.GetAttribute("Size"));
      FormType = (Foundation.FormTypes)Enum.Parse(typeof(Foundation.FormTypes), r.GetAttribute("FormType"), true);
      IsFloating = Convert.ToBoolean(r.GetAttribute("IsFloating"));
      // The setter discards the parsed value, but text that is not a boolean still throws here.
      IsRecyclePoint = Convert.ToBoolean(r.GetAttribute("IsRecyclePoint"));
      WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), r.GetAttribute("WindowState"), true);
      
      string designerLoadAttribute = r.GetAttribute("LoadInDesigner");
      if (designerLoadAttribute != null)
      {
        this.LoadInDesigner = Convert.ToBoolean(designerLoadAttribute);
      }
      else
      {
        this.LoadInDesigner = false;
      }

    }

    /// <summary>
    /// Unlike the reader version, every attribute except LoadInDesigner must be present. A missing
    /// one makes Attribute return null, and reading its Value throws NullReferenceException.
    /// </summary>
    public FormState(XElement fsElement)
    {
      _formId = FormId.FromString(fsElement.Attribute("FormId").Value);
      PointConverter pConverter = new PointConverter();
      Location = (System.Drawing.Point)pConverter.ConvertFromInvariantString(fsElement.Attribute("Location").Value);
      SizeConverter sConverter = new SizeConverter();
      Size = (System.Drawing.Size)sConverter.ConvertFromInvariantString(fsElement.Attribute("Size").Value);
      FormType = (Foundation.FormTypes)Enum.Parse(typeof(Foundation.FormTypes), fsElement.Attribute("FormType").Value, true);
      IsFloating = Convert.ToBoolean(fsElement.Attribute("IsFloating").Value);
      IsRecyclePoint = Convert.ToBoolean(fsElement.Attribute("IsRecyclePoint").Value);
      WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), fsElement.Attribute("WindowState").Value, true);
      
      XAttribute designerLoadAttribute = fsElement.Attribute("LoadInDesigner");
      if (designerLoadAttribute != null)
      {
        this.LoadInDesigner = Convert.ToBoolean(designerLoadAttribute.Value);
      }
      else
      {
        this.LoadInDesigner = false;
      }

    }

    /// <summary>
    /// Uses the invariant-culture converters and enum names, so the constructors parse the text
    /// back the same way on any machine culture. Enum names are read back with ignoreCase set, and
    /// booleans are written as True or False.
    /// </summary>
    public XElement ToXml()
    {
      PointConverter pConverter = new PointConverter();
      SizeConverter sConverter = new SizeConverter();
      XElement fsElement = new XElement("Form",
                                        new XAttribute("FormId", this.FormId.ToString()),
                                        new XAttribute("Location", pConverter.ConvertToInvariantString(this.Location)),
                                        new XAttribute("Size", sConverter.ConvertToInvariantString(this.Size)),
                                        new XAttribute("FormType", this.FormType.ToString()),
                                        new XAttribute("IsFloating",        this.IsFloating.ToString()), 
                                        new XAttribute("IsRecyclePoint",    this.IsRecyclePoint.ToString()),
                                        new XAttribute("WindowState", this.WindowState.ToString()),
                                        new XAttribute("LoadInDesigner", this.LoadInDesigner.ToString())
                                        );
      return fsElement;
    }
  }
}
