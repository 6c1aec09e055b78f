/*
 * Rewrites a text stream line by line around one named XML element. Lines outside the element are
 * copied through unchanged, while the lines of each multi-line instance are buffered in
 * _capturedStrings. When the end tag arrives, the block is either replaced by the action
 * delegate's result or written back as it was. The delegate is used only if some line in the block
 * matched the attribute regex. IsActive, DoAction and ApplyActionOnStream share _capturedStrings,
 * _attributePatternMatched and _writer, so IsActive works only while ApplyActionOnStream is
 * running and has set _writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Utilities.ImportExport
   {
   internal class CaptureFilterWithAction : CaptureFilter
      {
      public CaptureFilterWithAction (string patternStart, string attributePattern,
         FilterActionHandler action) : base (patternStart)
         {
         _attributeString = attributePattern;
         _attributePattern = new Regex (_attributeString,
            RegexOptions.Compiled);
         _action = action;
         }

      /// <summary>
      /// Returns true when the line was taken into the block (buffered or flushed with it) and
      /// false when the caller must write it itself. Lines without the element name are rejected
      /// cheaply while no block is open.
      /// </summary>
      public override bool IsActive (string inputLine)
         {
         if (!_filterActive && !inputLine.Contains (_elementName))
            return false;
         if (_beginElementTag.IsMatch (inputLine) && !_wholeElement.IsMatch (inputLine))
            {
            _filterActive = true;
            // A new begin tag discards anything left buffered from an earlier block that never
            // reached its end tag.
            _capturedStrings.Clear ();
            }
         if (_attributePattern.IsMatch (inputLine))
            {
            _attributePatternMatched = true;
            _filterActive = true;
            }
         else if (_endElementTag.IsMatch (inputLine))
            {
            _capturedStrings.Add (inputLine);
            _filterActive = false;
            // The end tag is buffered before DoAction so the action sees the complete block, from
            // begin tag to end tag.
            DoAction (_action, _writer);
            _capturedStrings.Clear ();
            // Resetting here keeps one block's attribute match from deciding what happens to the
            // next block.
            _attributePatternMatched = false;
            return true;
            }
         if (_filterActive)
            _capturedStrings.Add (inputLine);
         return _filterActive;
         }

      /// <summary>
      /// Receives the block's lines, tags included, and returns replacement text. An empty string
      /// drops the block from the output, and the result must not be null, since DoAction reads its
      /// Length.
      /// </summary>
      public delegate string FilterActionHandler (List<string> inputString);

      public MemoryStream ApplyActionOnStream (MemoryStream inputStream)
         {
         MemoryStream outputStream = new MemoryStream ();
         _writer = new StreamWriter (outputStream);
         // The writer is never flushed or closed explicitly, so AutoFlush is what gets every line
         // into outputStream. The returned stream is positioned at its end, and callers must seek
         // before reading it.
         _writer.AutoFlush = true;
         string inputLine = string.Empty;

         StreamReader streamReader = new StreamReader (inputStream);
         streamReader.BaseStream.Seek (0, SeekOrigin.Begin);
         inputLine = streamReader.ReadLine ();
         while (inputLine != null)
            {
            if (!IsActive (inputLine))
               _writer.WriteLine (inputLine);
            inputLine = streamReader.ReadLine ();
            }
         // Closing the StreamReader also closes inputStream, so the caller cannot reuse it
         // afterwards.
         streamReader.Close ();

         return outputStream;
         }

      /// <summary>
      /// Blocks without an attribute match, or with no action set, are written back line for line
      /// unchanged.
      /// </summary>
      private void DoAction (FilterActionHandler action, StreamWriter writer)
         {
         if (_capturedStrings.Count > 0)
            {
            if (_attributePatternMatched && action != null)
               {
               string actResult = action (_capturedStrings);
               if (actResult.Length > 0)
                  writer.WriteLine (actResult);
               }
            else
               foreach (string line in _capturedStrings)
                  writer.WriteLine (line);
            }
         }

      protected string _attributeString;
      protected Regex _attributePattern;
      protected bool _attributePatternMatched;

      protected StreamWriter _writer;

      protected FilterActionHandler _action;
      }
   }
