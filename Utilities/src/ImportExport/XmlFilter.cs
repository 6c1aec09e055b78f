/*
 * Matches one named XML element in plain text line by line, without an XML parser. Regexes built
 * from the element name recognise an empty tag, a whole element on one line, a begin tag and an
 * end tag. XmlFilter.IsActive carries _filterActive from call to call to tell whether a line lies
 * inside the element, so lines must be fed in document order, one document at a time per instance.
 * CaptureFilter runs every line of a stream through IsActive to collect matching lines, and
 * ExtractElementValue pulls element contents out with the same regexes. The name is inserted into
 * the patterns as is, so regex metacharacters in it keep their regex meaning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;

namespace Utilities.ImportExport
   {
   public class XmlFilter
      {
      protected string _elementName;
      protected Regex _emptyElementTag;
      protected Regex _wholeElement;

      protected Regex _beginElementTag;
      protected Regex _endElementTag;
      protected bool _filterActive;

      public XmlFilter (string name)
         {
         _elementName = name;
         CreateElementExpressions ();
         }

      /// <summary>
      /// For name FormId: "  &lt;FormId&gt;42&lt;/FormId&gt;" matches _wholeElement with value
      /// "42". "&lt;FormId&gt;" and "&lt;FormId a=\"1\"&gt;" match _beginElementTag, and
      /// "&lt;/FormId&gt;" matches _endElementTag. The empty-tag pattern needs exactly one
      /// whitespace character before "/&gt;", so "&lt;FormId /&gt;" matches but "&lt;FormId/&gt;"
      /// does not. Attribute names in the begin tag may hold only ASCII letters and digits.
      /// </summary>
      protected virtual void CreateElementExpressions ()
         {
         _emptyElementTag = new Regex (
            string.Format (@"\s*\<{0}\s/\>", _elementName));
         _wholeElement = new Regex (
            string.Format (@"^\s*<{0}>(?<value>.*)</{0}>", _elementName));

         _beginElementTag = new Regex (
            string.Format (@"^\s*<{0}(\s+[a-zA-Z0-9]+="".*"")*>\s*", _elementName));
         _endElementTag = new Regex (
            string.Format (@"^\s*</{0}>\s*", _elementName));
         }
      public string ElementName
         {
         get { return _elementName; }
         }

      /// <summary>
      /// An empty or one-line element counts as active without changing state. A begin tag switches
      /// the state on, and an end tag switches it off but still returns true, so both tag lines
      /// belong to the element. The Contains test is only a substring pre-check, and the regexes
      /// decide.
      /// </summary>
      public virtual bool IsActive (string inputLine)
         {
         if (!_filterActive)
            {
            if (!inputLine.Contains (_elementName))
               return false;
            if (_emptyElementTag.IsMatch (inputLine))
               return true;
            if (_wholeElement.IsMatch (inputLine))
               return true;
            }
         if (_beginElementTag.IsMatch (inputLine))
            {
            _filterActive = true;
            return true;
            }
         if (_endElementTag.IsMatch (inputLine))
            {
            _filterActive = false;
            return true;
            }
         return _filterActive;
         }
      }

   /// <summary>
   /// _capturedText joins captured lines with no separator, while _capturedStrings keeps one entry
   /// per line. The capture and extract methods only append, so results from repeated calls
   /// accumulate.
   /// </summary>
   public class CaptureFilter : XmlFilter
      {
      protected StringBuilder _capturedText;
      protected List<string> _extractedText;
      protected List<string> _capturedStrings;

      public CaptureFilter (string baseString) : base (baseString)
         {
         _capturedText = new StringBuilder ();
         _capturedStrings = new List<string> ();
         _extractedText = new List<string> ();
         }
      public string CapturedText
         {
         get
            {
            return _capturedText.ToString ();
            }
         }
      public List<string> CapturedStrings
         {
         get { return _capturedStrings; }
         }
      public List<string> ExtractedStrings
         {
         get { return _extractedText; }
         }
      public void CaptureOnFile (string fileName)
         {
         MemoryStream memStream = MemoryStreamHelper.MemoryStreamFromFile (fileName);
         CaptureOnStream (memStream);
         memStream.Close ();
         }

      /// <summary>
      /// Seeks to the start, so every call reads the whole stream. The reader is not closed, and
      /// the stream stays open for the caller.
      /// </summary>
      public void CaptureOnStream (MemoryStream inputStream)
         {
         string inputLine = string.Empty;
         StreamReader reader = new StreamReader (inputStream);
         reader.BaseStream.Seek (0, SeekOrigin.Begin);
         inputLine = reader.ReadLine ();
         while (inputLine != null)
            {
            if (IsActive (inputLine))
               {
               _capturedText.Append (inputLine);
               _capturedStrings.Add (inputLine);
               }
            inputLine = reader.ReadLine ();
            }
         }

      /// <summary>
      /// Single-line elements add their inner text to _extractedText, and the last one found is
      /// returned. A multi-line element adds the concatenation of its lines from the begin tag up
      /// to, but not including, the end tag: "&lt;A&gt;", "x", "&lt;/A&gt;" gives "&lt;A&gt;x". The
      /// result is "" when no single-line element occurs. Empty tags add nothing.
      /// </summary>
      public string ExtractElementValue (MemoryStream inputStream)
         {
         StreamReader reader = new StreamReader (inputStream);
         reader.BaseStream.Seek (0, SeekOrigin.Begin);
         StringBuilder val = null;
         string inputLine = string.Empty;
         string ret = string.Empty;
         _filterActive = false;
         inputLine = reader.ReadLine ();
         while (inputLine != null)
            {
            if (!_filterActive)
               {
               if (!inputLine.Contains (_elementName))
                  {
                  inputLine = reader.ReadLine ();
                  continue;
                  }
               if (_emptyElementTag.IsMatch (inputLine))
                  ; // empty tag so nothing else to do?
               else if (_wholeElement.IsMatch (inputLine))
                  {
                  Match m = _wholeElement.Match (inputLine);
                  if (m != null)
                     {
                     ret = m.Groups["value"].Value;
                     _extractedText.Add (m.Groups["value"].Value);
                     }
                  inputLine = reader.ReadLine ();
                  continue;
                  }
               }
            if (_beginElementTag.IsMatch (inputLine))
               {
               _filterActive = true;
               val = new StringBuilder ();
               }
            else if (_endElementTag.IsMatch (inputLine))
               {
               _filterActive = false;
               if (val != null)
                  _extractedText.Add (val.ToString ());
               val = null;
               }
            if (_filterActive)
               val.Append (inputLine);
            inputLine = reader.ReadLine ();
            }
         return ret;
         }

      /// <summary>
      /// Wraps the string in a MemoryStream so the stream overload above can scan it as a one- or
      /// multi-line document.
      /// </summary>
      public string ExtractElementValue (string inputString)
         {
         byte[] arr = StringHelper.StringToByteArray (inputString);
         MemoryStream memStream = new MemoryStream (arr);
         string ret = ExtractElementValue (memStream);
         memStream.Close ();
         return ret;
         }
      }
   }
