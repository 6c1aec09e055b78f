/*
 * A pane that hosts a form and can be closed, activated, floated or docked. It exposes its
 * floating state, content, header, size, a settable location and visibility, its FormId and form
 * type, and whether it can be recycled.
 */
using Utilities;
using System;
using System.Drawing;

namespace Foundation.Interfaces
{
    public interface IFormPane
    {
        void Close();

        void ActivateIFormPane();

        void FloatFormPane();

        void DockFormPane();

        Boolean IsFloating { get; }

        Object Content { get; }

        System.Windows.Forms.Form Form { get; }

        Object Header { get; }

        Size Size { get; }

        Point Location { get; set; }

        FormId FormId { get; }

        FormTypes FormType { get; }

        Boolean Visible { get; set; }

        Boolean IsRecycable { get; }
    }
}
