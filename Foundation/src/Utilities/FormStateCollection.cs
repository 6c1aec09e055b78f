/*
 * Keeps a named, ordered list of form states that make up one window set, along with a separate
 * caption. The static FromXml fills it from a WindowSet element given as an XElement, and the
 * instance FromXml fills it through an XmlTextReader. ToXml writes it back, and lookups find
 * entries by FormId value or by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Utilities
{
  public class FormStateCollection : System.Collections.IEnumerable
  {
    /// <summary>
    /// Form belongs to the MasterPanel
    /// </summary>
    public const int CUSTOMPANEL = 0;

    /// <summary>
    /// Parent is the main panel of navigation, aka MasterPanel tab panel.
    /// </summary>
    public const int MASTERPANEL_PARENT = 1;

    /// <summary>
    /// Child is the non parent tab for the MasterPanel, containing the specialized views for equipment.
    /// </summary>
    public const int MASTERPANEL_CHILD = 2;

    private string _name;
    private string _caption;

    private List<FormState> _forms = new List<FormState>();

    private FormStateCollection()
    {
    }

    public FormStateCollection(string name)
    {
      _name = name;
      _caption = name;  // text for the ribbon button to open this panel formation
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        _name = value;
      }
    }
    public string Caption
    {
      get
      {
        return _caption;
      }
      set
      {
        _caption = value;
      }
    }

    public XElement ToXml()
    {
      XElement wsElement = new XElement("WindowSet");
      wsElement.Add(new XAttribute("Name", Name));
      foreach (FormState fs in _forms)
      {
        wsElement.Add(fs.ToXml());
      }
      return wsElement;
    }

    /// <summary>
    /// oldName seeds both Name and Caption, and a Name attribute on the element replaces both. For
    /// example, oldName "Set1" with Name="Main" gives Name and Caption "Main", while no attribute
    /// keeps "Set1". Each child Form element becomes one state, in document order.
    /// </summary>
    public static FormStateCollection FromXml(XElement windowSet, string oldName)
    {
      FormStateCollection fsc = new FormStateCollection(oldName);
      if( windowSet.HasAttributes && windowSet.Attribute("Name") != null)
      {
        fsc.Name = windowSet.Attribute("Name").Value;
        // when loading old format Window sets, we got ugly characters but need to keep the existing layout name
        fsc.Caption = fsc.Name;
      }
      var formStates = from fs in windowSet.Elements("Form") select fs;
      foreach (XElement formstate in formStates)
      {
        fsc.Add(new FormState(formstate));
      }

      return fsc;
    }

    /// <summary>
    /// Reads forward from the reader's current position, adds a state for each Form start element,
    /// ignores other elements, and returns on the WindowSet end tag. The caller must not call this
    /// on an empty WindowSet element, which has no end tag, or reading would run past the set.
    /// </summary>
    public void FromXml(XmlTextReader r)
    {
      while (r.Read())
      {
        if (r.NodeType == XmlNodeType.Element)
        {
          switch (r.Name)
          {
            case "Form":
              FormState formState = new FormState(r);
              this.Add(formState);
              break;
          }
        }
        else if (r.NodeType == XmlNodeType.EndElement)
        {
          switch (r.Name)
          {
            case "WindowSet":
              return;
            default:
              break;
          }
        }
      }
    }

    public void UpdateNodeAddress(UInt16 AddressOld, UInt16 AddressNew)
    {
    }

    public bool Contains(FormId formId)
    {
      if (this[formId] != null)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// If the id is not present, the lookup returns null, and removing null does nothing unless a
    /// null state was added.
    /// </summary>
    public void Remove(FormId formId)
    {
      FormState f = this[formId];
      Remove(f);
    }

    public void Remove(FormState fs)
    {
      if (_forms != null && _forms.Contains(fs))
      {
        _forms.Remove(fs);
      }
    }
    
    /// <summary>
    /// There is no duplicate check: adding a second state with the same FormId keeps both, and the
    /// FormId indexer then returns the first.
    /// </summary>
    public void Add(FormState fs)
    {
      _forms.Add(fs);
    }

    public FormState this[FormId formId]
    {
      get
      {
        if (_forms != null)
        {
          foreach (FormState fs in _forms)
          {
            if (fs.FormId == formId)
            {
              return fs;
            }
          }
        }
        return null;
      }
    }

    /// <summary>
    /// An index at or beyond Count gives null. A negative index passes the check and reaches the
    /// list indexer, which throws ArgumentOutOfRangeException.
    /// </summary>
    public FormState this[int index]
    {
      get
      {
        if (_forms != null && index < _forms.Count)
        {
          return _forms[index];
        }
        return null;
      }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      if (_forms != null)
      {
        return _forms.GetEnumerator();
      }
      return null;
    }

    public int Count
    {
      get
      {
        if (_forms != null)
        {
          return _forms.Count;
        }
        return 0;
      }
    }
  }
}
