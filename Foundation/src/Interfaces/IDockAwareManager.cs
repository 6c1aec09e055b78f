/*
 * Generic dock manager that shows content as a docked, floating or document window and finds a
 * content pane either by content type or by a predicate over framework elements.
 */
using System.Linq.Expressions;
using Infragistics.Windows.DockManager;
using System;
using System.Windows;
using Caliburn.Micro;

namespace Foundation.Interfaces
{
    public interface IDockAwareManager<T>
    {
        /// <summary>
        /// Settings are optional in all three show methods and default to null when omitted.
        /// </summary>
        void ShowDockedWindow(T content, DockManagerSettings settings = null);
        void ShowFloatingWindow(T content, DockManagerSettings settings = null);
        void ShowDocumentWindow(T content, DockManagerSettings settings = null);

        ContentPane Find<TContent>();
        ContentPane Find(Predicate<FrameworkElement> predicate);
    }
}
