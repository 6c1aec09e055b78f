using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace Utilities
   {
   /// <summary>
   /// One shared editor instance per editor type named by an EditorAttribute.
   /// </summary>
   public static class TypeEditorRegistry
      {
      private static readonly Dictionary<string, UITypeEditor> _editors = new Dictionary<string, UITypeEditor> ();

      /// <summary>
      /// The editor the attribute names, or the property type's default editor when that type
      /// cannot be loaded.
      /// </summary>
      public static UITypeEditor GetEditor (EditorAttribute editor, Type propertyType)
         {
         lock (_editors)
            {
            UITypeEditor val;
            if (!_editors.TryGetValue (editor.EditorTypeName, out val))
               {
               Type editorType = Type.GetType (editor.EditorTypeName);
               val = editorType != null
                  ? Activator.CreateInstance (editorType) as UITypeEditor
                  : TypeDescriptor.GetEditor (propertyType, typeof (UITypeEditor)) as UITypeEditor;
               _editors[editor.EditorTypeName] = val;
               }
            return val;
            }
         }
      }
   }
