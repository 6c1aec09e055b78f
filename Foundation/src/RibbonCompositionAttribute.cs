/*
 * Attribute describing how a ribbon tool is built for a method or property: label, one or more
 * tabs, group, order, tool type, sizing and optional sub-items. The three shorter constructors all
 * forward to the full one. They wrap a single tab in a one-element array and, where not given,
 * pass null for the binding property and mode. The full constructor turns an enum binding choice
 * into a concrete WPF dependency property and keeps the mode only if it is an enum.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using Infragistics.Windows.Ribbon;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class RibbonCompositionAttribute : System.Attribute
    {
        public string Content { get; protected set; }
        public RibbonTabs[] Tabs { get; protected set; }
        public RibbonGroups Group { get; protected set; }
        public int Order { get; protected set; }
        public ToolType ToolType { get; protected set; }
        public DependencyProperty PropertyToBind { get; protected set; }
        public Enum ModeToBindTo { get; protected set; }
        public RibbonToolSizingMode Size { get; protected set; }
        public object[] SubItems { get; protected set; }

        /// <summary>
        /// Single-tab form without binding. For example, tab T becomes Tabs = { T }, and
        /// PropertyToBind and ModeToBindTo stay null.
        /// </summary>
        public RibbonCompositionAttribute(string content, RibbonTabs tab, RibbonGroups group, int order, ToolType toolType, RibbonToolSizingMode size, params object[] subItems)
            : this(content, new RibbonTabs[] { tab }, group, order, toolType, size, null, null, subItems)
        {
        }

        public RibbonCompositionAttribute(string content, RibbonTabs[] tabs, RibbonGroups group, int order, ToolType toolType, RibbonToolSizingMode size, params object[] subItems)
            : this(content, tabs, group, order, toolType, size, null, null, subItems)
        {
        }

        /// <summary>
        /// Single-tab form that also takes a binding property and a mode.
        /// </summary>
        public RibbonCompositionAttribute(string content, RibbonTabs tab, RibbonGroups group, int order, ToolType toolType, RibbonToolSizingMode size, object bindingProperty, object modeToBindTo, params object[] subItems)
            : this(content, new RibbonTabs[] { tab }, group, order, toolType, size, bindingProperty, modeToBindTo, subItems)
        {
        }

        public RibbonCompositionAttribute(string content, RibbonTabs[] tabs, RibbonGroups group, int order, ToolType toolType, RibbonToolSizingMode size, object bindingProperty, object modeToBindTo, params object[] subItems)
        {
            Content = content;
            Tabs = tabs;
            Group = group;
            Order = order;
            ToolType = toolType;

            // The binding is chosen by an enum value. IsChecked maps to
            // ToggleButton.IsCheckedProperty, and any other DependencyPropertyBindingType value
            // maps to UIElement.VisibilityProperty. Null or any other type leaves PropertyToBind
            // null.
            Enum enumeratedPropertyType = bindingProperty as Enum;
            if (enumeratedPropertyType is DependencyPropertyBindingType)
            {
                if (enumeratedPropertyType.Equals(DependencyPropertyBindingType.IsChecked))
                    PropertyToBind = ToggleButton.IsCheckedProperty;
                else
                    PropertyToBind = UIElement.VisibilityProperty;
            }

            if (modeToBindTo != null)
            {
                // A non-enum mode becomes null through the as cast instead of throwing.
                ModeToBindTo = modeToBindTo as Enum;
            }

            Size = size;

            SubItems = subItems;
        }
    }
}
