/*
 * Converts a list of window sets to and from a WindowSets element, with one WindowSet child per
 * collection in list order. Both readers accept optional WindowSet1 to WindowSet9 attributes on
 * the root and use them, by position, as fallback names for the first nine sets. In the XElement
 * path a set's own Name attribute overrides that fallback; the reader path keeps the fallback
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Utilities
{
  public static class WindowSets
  {
    /// <summary>
    /// Writes each set's Name attribute and forms, but never any WindowSetN attributes on the root.
    /// </summary>
    public static XElement ToXml(List<FormStateCollection> windowSets)
    {
      XElement wsElement = new XElement("WindowSets");
      foreach (FormStateCollection ws in windowSets)
      {
        wsElement.Add(ws.ToXml());
      }
      return wsElement;

    }

    public static List<FormStateCollection> FromXml(XElement xmlData)
    {
      List<FormStateCollection> windows = new List<FormStateCollection>();

      // Maps position to fallback name. An attribute that is present with an empty value is still
      // stored here, unlike in the reader version, which skips empty names.
      Dictionary<int,string> windowNames = new Dictionary<int,string>();
      int sets;
      if( xmlData.HasAttributes )
      {
        for(sets = 1; sets <= 9; sets++ )
        {
          if( xmlData.Attribute(string.Format("WindowSet{0}", sets.ToString())) != null )
          {
            windowNames.Add(sets, 
              xmlData.Attribute(string.Format("WindowSet{0}", sets.ToString())).Value);
          }
        }
      }

      var windowSetElements = from setElement in xmlData.Elements("WindowSet") select setElement;

      // Counts WindowSet elements from 1 to match the attribute numbering, so the third element
      // looks up WindowSet3; sets past the ninth get an empty name.
      int wsCtr = 1;
      string oldName;
      foreach (XElement windowSetElement in windowSetElements)
      {
        oldName = string.Empty;
        if (windowNames.ContainsKey(wsCtr))
        {
          oldName = windowNames[wsCtr];
        }
      windows.Add(FormStateCollection.FromXml(windowSetElement, oldName));
      wsCtr++;      
      }

      return windows;

    }

    /// <summary>
    /// The do-while checks the current node before reading, so the caller may pass a reader already
    /// positioned on the "WindowSets" start element. Returns at that element's end tag, or at the
    /// element itself when it is empty.
    /// </summary>
    public static List<FormStateCollection> FromXml(XmlTextReader reader)
    {
      List<FormStateCollection> windows = new List<FormStateCollection>();

      Dictionary<int, string> windowNames = new Dictionary<int, string>();
      int dictionaryIndex = 1;


      do
      {
        switch (reader.NodeType)
        {
          case XmlNodeType.Element:
            switch (reader.Name)
            {
              case "WindowSets":
                for (int sets = 1; sets <= 9; sets++)
                {
                  string winName = reader.GetAttribute(string.Format("WindowSet{0}", sets.ToString()));
                  if (!string.IsNullOrEmpty(winName))
                  {
                    windowNames.Add(sets, winName);
                  }
                }
                if (reader.IsEmptyElement)
                {
                  return windows;
                }
                break;
              // An empty WindowSet element has no end tag, so calling FromXml on it would read on
              // into later elements; it is added with no forms instead. A non-empty one is read up
              // to its end tag, and the next Read then moves past that tag.
              case "WindowSet":
                string oldName = string.Empty;
                if (windowNames.ContainsKey(dictionaryIndex))
                {
                  oldName = windowNames[dictionaryIndex];
                }
                dictionaryIndex++;
                FormStateCollection fsc = new FormStateCollection(oldName);
                if( !reader.IsEmptyElement )
                {
                  fsc.FromXml(reader);
                }
                windows.Add(fsc);
                break;
            default:
                break;
            }
            break;
          case XmlNodeType.EndElement:
            switch( reader.Name )
            {
              case "WindowSets":
                return windows;
              default:
                break;
            }
            break;
        }
      } while (reader.Read());

      // Reached only when input ends before the WindowSets end tag; the sets collected so far are
      // returned.
      return windows;

    }

  }
}
