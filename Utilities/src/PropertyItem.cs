/*
 * Represents one property, found by reflection, shared by one or more selected objects, as an
 * editing grid needs it. The constructor reads the property's attributes once and records the
 * first object's value. Each AddObjRef call compares a new object's value to that first value to
 * detect disagreement (mixed state). Value yields null while the objects disagree, and setting it
 * writes to every object and then recomputes the shared value through RefreshValue. SelectedValue
 * and ObjsForEditors expose the same data in the forms editors use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows;

namespace Utilities
   {
   public class PropertyItem
      {
      /// <summary>
      /// obj must have the property described by info, because GetValue is called on it here.
      /// </summary>
      public PropertyItem (object obj, PropertyInfo info, PropertyDescriptor descr, int order)
         {
         _info = info;
         _descr = descr;
         _order = order;
         // With _objs still empty, AddObjRef skips its comparison, so the first object can never
         // set mixed state; _firstValue is assigned only afterwards.
         AddObjRef (obj);
         _firstValue = _info.GetValue (obj, null);
         _displayName = _info.Name;

         Attribute[] attrs = Attribute.GetCustomAttributes (_info, typeof (DisplayNameAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            DisplayNameAttribute dispName = attrs[0] as DisplayNameAttribute;
            // An empty DisplayName keeps the property's own name as the label.
            if (!string.IsNullOrEmpty(dispName.DisplayName))
               _displayName = dispName.DisplayName;
            }

         attrs = Attribute.GetCustomAttributes (_info, typeof (DescriptionAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            DescriptionAttribute desc = attrs[0] as DescriptionAttribute;
            if (desc != null)
               _description = desc.Description;
            }

         attrs = Attribute.GetCustomAttributes (_info, typeof (EditorAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            EditorAttribute editor = attrs[0] as EditorAttribute;
            if (editor != null)
               _editor = TypeEditorRegistry.GetEditor (editor, _info.PropertyType);
            }

         _allowMultiEdit = true;
         attrs = Attribute.GetCustomAttributes (_info, typeof (DisallowsMultiSelectionEditingAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            DisallowsMultiSelectionEditingAttribute dose = attrs[0] as DisallowsMultiSelectionEditingAttribute;
            if (dose != null)
               _allowMultiEdit = false;
            }

         _enableOpacityControls = false;
         attrs = Attribute.GetCustomAttributes (_info, typeof (ColorChooserOpacityEnabledAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            ColorChooserOpacityEnabledAttribute ocea = attrs[0] as ColorChooserOpacityEnabledAttribute;
            if (ocea != null)
               _enableOpacityControls = ocea.IsOpacityEnabled;
            }

         // A property without a setter is read-only whatever its ReadOnlyAttribute says. Because
         // this returns early, any attribute reading placed below it would be skipped for such
         // properties.
         if (!_info.CanWrite)
            {
            _readOnly = true;
            return;
            }

         attrs = Attribute.GetCustomAttributes (_info, typeof (ReadOnlyAttribute), true);
         if ((attrs != null) && (attrs.Length > 0))
            {
            ReadOnlyAttribute ro = attrs[0] as ReadOnlyAttribute;
            _readOnly = ro.IsReadOnly;
            }
         else
            _readOnly = false;

         }

      /// <summary>
      /// Compares with object.Equals, so boxed values compare by value: with a first value of 5,
      /// adding an object holding 5 keeps the state unmixed, while 7 makes it mixed. Once mixed, no
      /// further comparisons are made. Adding the same object twice creates two entries.
      /// </summary>
      public void AddObjRef (object addObj)
         {
         if (!_mixedState && (_objs.Count > 0))
            {
            object check = _info.GetValue (addObj, null);
            if (!object.Equals (_firstValue, check))
               _mixedState = true;
            }

         PropertyInstObj objRef = new PropertyInstObj ();
         objRef.Obj = addObj;
         objRef.OldValue = _info.GetValue (addObj, null);
         _objs.Add (objRef);
         }

      public int Count
         {
         get { return _objs.Count; }
         }
      public object this [int index]
         {
         get
            {
            return _objs[index].Obj;
            }
         }
      /// <summary>
      /// A single selection hands editors the object itself rather than a one-element array.
      /// </summary>
      public object ObjsForEditors
         {
         get
            {
            if (_objs.Count == 1)
               return _objs[0].Obj;

            object[] list = new object[_objs.Count];
            for (int i = 0; i < _objs.Count; i++)
               list[i] = _objs[i].Obj;
            return list;
            }
         }

      internal bool MixedState
         {
         get { return _mixedState; }
         }

      public PropertyInfo PropInfo
         {
         get { return _info; }
         }

      public PropertyDescriptor Descr
         {
         get { return _descr; }
         }

      public int Order
         {
         get { return _order; }
         }

      public string PropName
         {
         get { return _info.Name; }
         }
      public string DisplayName
         {
         get { return _displayName; }
         }
      public string Description
         {
         get { return _description; }
         }
      public bool EnableOpacityControls
         {
         get { return _enableOpacityControls; }
         }
      public bool ReadOnly
         {
         get { return _readOnly; }
         }
      public bool AllowMultiEdit
         {
         get { return _allowMultiEdit; }
         }
      public UITypeEditor Editor
         {
         get { return _editor; }
         set { _editor = value; }
         }


      /// <summary>
      /// The getter resets _selectedValue to the first object's value on each read, so unlike Value
      /// it returns that value even in mixed state. The setter writes through Value.
      /// </summary>
      public object SelectedValue
         {
         get
            {
            _selectedValue = _firstValue;
            return _selectedValue;
            }
         set
            {
            _selectedValue = value;
            Value = value;
            }
         }

      /// <summary>
      /// Rereads object 0 and stops at the first object that differs. OldValue entries are not
      /// touched.
      /// </summary>
      public void RefreshValue ()
         {
         _mixedState = false;
         _firstValue = _info.GetValue (_objs[0].Obj, null);
         for (int i = 1; i < _objs.Count; i++)
            {
            object check = _info.GetValue (_objs[i].Obj, null);
            if (!object.Equals (_firstValue, check))
               {
               _mixedState = true;
               break;
               }
            }
         }

      public object Value
         {
         get
            {
            if (_mixedState)
               return null;
            return _firstValue;
            }
         // If SetValue throws partway through, objects before the failing one keep the new value
         // and a message box is shown. RefreshValue then reports the real state, which may now be
         // mixed.
         set
            {
            try
               {
               foreach (PropertyInstObj obj in _objs)
                  _info.SetValue (obj.Obj, value, null);
               }
            catch (Exception)
               {
               MessageBox.Show ("Invalid Value for " + DisplayName, "Invalid Input");
               }
            RefreshValue ();
            }
         }

      private object _firstValue;
      private object _selectedValue;
      private bool _mixedState;

      private PropertyInfo _info;
      private PropertyDescriptor _descr;
      private int _order;
      private string _displayName;
      private string _description;
      private bool _readOnly;
      private bool _allowMultiEdit;
      private bool _enableOpacityControls;
      private UITypeEditor _editor;
      private List<PropertyInstObj> _objs = new List<PropertyInstObj> ();
      }

   }
