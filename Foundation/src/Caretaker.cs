using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Foundation
{
    /// <summary>
    /// Indicates that something (add/clear/undo/redo) has changed on the Caretaker object.
    /// </summary>
    public enum CaretakerChanges { None, Add, Clear, Undo, Redo };
    /// <summary>
    /// Handlers are told which kind of change happened; a single Add may also raise Clear first.
    /// </summary>
    public delegate void CaretakerChangedHandler(CaretakerChanges whatChanged);

    /// <summary>
    /// Caretaker class in the Command Pattern. Implements outer undo/redo stack. Exposed as a singleton.
    /// </summary>
    public class Caretaker
    {
        /// <summary>
        /// Encapsulates a set of undoable actions that should be executed/undone together.
        /// </summary>
        private class AutoComposite : ICommand, IComposite , IDisposable
        {
            private List<ICommand> _children = new List<ICommand>();

            public bool IsAutoCompositing { get; set; }

            /// <summary>
            /// Stops at the first child that fails, so the children before it stay executed.
            /// </summary>
            public bool Execute()
            {
                for (int i = 0; i < _children.Count; i++)
                    if (!_children[i].Execute())
                        return false;
                return true;
            }

            public bool Unexecute()
            {
                // Undoes children in reverse order so later changes are rolled back before the
                // ones they depend on.
                for (int i = _children.Count - 1; i >= 0; i--)
                    if (!_children[i].Unexecute())
                        return false;
                return true;
            }

            public void Add(ICommand child)
            {
                _children.Add(child);
            }

            /// <summary>
            /// Accepts children only while still open; once closed, the next Add pushes a new entry
            /// instead of nesting.
            /// </summary>
            public bool CanAdd(ICommand child)
            {
                return IsAutoCompositing;
            }

            public void Remove(ICommand child)
            {
                _children.Remove(child);
            }


            public ICommand GetChild(int i)
            {
                return _children[i];
            }

            public bool ChildrenAdded
            {
                get
                {
                    return _children.Count > 0;
                }
            }

            public override string ToString()
            {
                StringBuilder l_Builder = new StringBuilder();
                foreach (object l_Item in _children)
                {
                    l_Builder.Append(l_Item.ToString());
                    l_Builder.Append(";");
                }

                return (l_Builder.ToString());
            }

            #region IDisposable Members

            /// <summary>
            /// Disposes only the children; the composite itself holds no other resources.
            /// </summary>
            public void Dispose()
            {
                foreach (object l_Item in _children)
                {
                    if (l_Item is IDisposable)
                    {
                        (l_Item as IDisposable).Dispose();
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Once the undo list grows past this depth, the oldest entries are disposed and dropped.
        /// </summary>
        private const int MAX_UNDO_DEPTH = 1000;
        private bool _inProgress = false;
        private event CaretakerChangedHandler _caretakerChanged;

        /// <summary>
        /// Lets nested code turn compositing on and off: only the last matching "off" closes the
        /// open composite.
        /// </summary>
        private int _autoCompositingReferenceCount = 0;
        /// <summary>
        /// Gets a value indicating whether object can be undone by undo operation.
        /// </summary>
        public bool CanUndo
        {
            get { return _undo.Count > 0; }
        }

        /// <summary>
        /// Gets number of times object can be undone by undo operation.
        /// </summary>
        public int UndoCount
        {
            get { return _undo.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether object can be redone by redo operation.
        /// </summary>
        public bool CanRedo
        {
            get { return _redo.Count > 0; }
        }

        /// <summary>
        /// Gets number of times object can be redone by redo operation.
        /// </summary>
        public int RedoCount
        {
            get { return _redo.Count; }
        }

        #region CaretakerChanged

        /// <summary>
        /// Adds event handler for the Caretaker event.
        /// </summary>
        public event CaretakerChangedHandler CaretakerChanged
        {
            add
            {
                _caretakerChanged += value;
            }
            remove
            {
                _caretakerChanged -= value;
            }
        }

        #endregion CaretakerChanged

        /// <summary>
        /// Gets or sets a value indicating whether commands added are composed with other commands and executed as a single
        /// unit. Should be reset to its previous value (before being enabled) after the calls that are to be composed have
        /// completed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if enabled.
        /// 	auto compositing; otherwise, <c>false</c>.
        /// </value>
        public bool IsAutoCompositing
        {
            get
            {
                return CurrentAutoCompositingObject != null;
            }
            set
            {
                if (value)
                {
                    _autoCompositingReferenceCount++;
                    // A nested "on" only raises the count and reuses the open composite.
                    if (IsAutoCompositing == true)
                        return;
                    else
                        Add(new AutoComposite() { IsAutoCompositing = true });
                }
                else
                {
                    // An extra "off" cannot drive the count below zero.
                    if (_autoCompositingReferenceCount > 0)
                        _autoCompositingReferenceCount--;
                    if (_autoCompositingReferenceCount == 0)
                    {
                        AutoComposite ai = CurrentAutoCompositingObject;
                        if (ai != null)
                        {
                            ai.IsAutoCompositing = false;
                            if (!ai.ChildrenAdded)
                            {
                                // A composite that stayed empty is popped so Undo never hits a
                                // no-op entry.
                                Instance.PopEmptyAutoComposites();
                            }
                        }
                    }
                }
            }
        }

        private void PopEmptyAutoComposites()
        {
            // Removes only empty composites from the top and stops at the first real entry.
            while (_undo.Count > 0)
            {
                AutoComposite ac = _undo[_undo.Count - 1] as AutoComposite;
                if (ac != null && !ac.ChildrenAdded)
                {
                    _undo.RemoveAt(_undo.Count - 1);
                }
                else
                    break;
            }
        }

        private AutoComposite CurrentAutoCompositingObject
        {
            get
            {
                // Only the top entry counts, and Peek returns null during undo or redo.
                AutoComposite composite = Peek() as AutoComposite;
                if (composite == null || composite.IsAutoCompositing == false)
                    return null;

                return composite;
            }
        }

        #region Variables

        List<ICommand> _undo = new List<ICommand>();
        List<ICommand> _redo = new List<ICommand>();

        #endregion Variables

        #region Constructors

        /// <summary>
        /// Overridden. See <see cref="object.ToString"/>
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="object"/>.
        /// </returns>
        public override string ToString()
        {
            StringBuilder l_Builder = new StringBuilder();
            l_Builder.AppendLine("====Undo stack contents====");
            foreach (ICommand l_Item in _undo)
            {
                l_Builder.AppendLine(l_Item.ToString());
            }
            l_Builder.AppendLine("====Redo stack contents====");

            foreach (ICommand l_Item in _redo)
            {
                l_Builder.AppendLine(l_Item.ToString());
            }

            return (l_Builder.ToString());
        }

        /// <summary>
        /// Private constructor so Instance is the only way to get the shared history.
        /// </summary>
        private Caretaker()
        {
        }
        #endregion Constructors

        #region Properties

        private static Caretaker _instance = null;
        /// <summary>
        /// Singleton
        /// </summary>
        public static Caretaker Instance
        {
            get
            {
                // Lazily created without locking; the shared instance assumes access from a single
                // thread.
                if (_instance == null)
                {
                    _instance = new Caretaker();
                }

                return _instance;
            }
        }

        #endregion Properties

        #region Methods

        // Adds an object into our Caretaker and clears Redo stack

        /// <summary>
        /// Adds a command object into our caretaker. 
        /// Note: Caretaker takes ownership of the command, and forwards dispose requests to those command objects which
        /// implement IDisposable.
        /// </summary>
        /// <param name="action">The action.</param>
        public void Add(ICommand action)
        {
            // Commands produced while undo or redo runs are dropped and disposed, so replaying a
            // command cannot record it again.
            if (_inProgress == true)
            {
                TryDispose(action);
                return;
            }

            try
            {
                IComposite composite = Peek() as IComposite;
                if (composite != null && composite.CanAdd(action))
                {
                    composite.Add(action);
                }
                else
                {
                    _undo.Add(action);
                }
                // Adding a new action always drops the redo stack and trims the undo list to
                // MAX_UNDO_DEPTH.
                Clear(MAX_UNDO_DEPTH);

                RaiseChangedEvent(CaretakerChanges.Add);
            }

            catch (Exception l_Exception)
            {
                // Failures are only asserted in debug builds; the caller gets no error.
                Debug.Assert(false, l_Exception.ToString());
            }
        }

        private static void TryDispose(ICommand action)
        {
            if (action is IDisposable)
            {
                try
                {
                    (action as IDisposable).Dispose();
                }
                catch (Exception l_Exception)
                {
                    Debug.Assert(false, l_Exception.ToString());
                }
            }
        }

        /// <summary>
        /// Executes the specified command (using the ICommand.Execute() method. If the command returns 
        /// success, then the command is added to our Caretaker collection; otherwise the command object is disposed. 
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>Result of the execute operation</returns>
        public bool ExecuteAdd(ICommand action)
        {
            // Only a command that succeeds is stored; a failed one is disposed here, so the caller
            // must not reuse it.
            if (action.Execute())
            {
                Add(action);
                return true;
            }
            else
            {
                TryDispose(action);
                return false;
            }
        }

        public void Clear()
        {
            Clear(0);
        }

        /// <summary>
        /// Removes the Redo stack items thus preventing Redo operation
        /// </summary>
        public void ClearRedo()
        {
            // Trimming to the current depth removes nothing from the undo list and only clears
            // redo.
            Clear(UndoCount);
        }

        public ICommand Peek()
        {
            if (_inProgress)
                return null;
            else if (_undo.Count > 0)
                return _undo[_undo.Count - 1];
            else
                return null;
        }

        // responsible to reset history stack to specified depth
        private void Clear(int depth)
        {
            try
            {
                // Redo entries are always dropped in full, whatever the depth.
                _redo.ForEach(item => TryDispose(item));
                _redo.Clear();
                // undo up to max count (depth)
                while (_undo.Count > depth)
                {
                    // Removes from the front, so the oldest actions go first.
                    TryDispose(_undo[0]);
                    _undo.RemoveAt(0);
                }
                RaiseChangedEvent(CaretakerChanges.Clear);
            }
            catch (Exception l_Exception)
            {
                Debug.Assert(false, l_Exception.ToString());
            }
        }

        public void Undo()
        {
            try
            {
                // Set before the command runs so any Add it triggers is ignored and Peek returns
                // null.
                _inProgress = true;
                int l_CurrentLastItemIndex = _undo.Count - 1;
                if (l_CurrentLastItemIndex >= 0)
                {
                    ICommand itemToExecute = _undo[l_CurrentLastItemIndex];
                    // Removed before running, so a failed command is on neither stack.
                    _undo.RemoveAt(l_CurrentLastItemIndex);
                    if (itemToExecute.Unexecute() == false)
                    {
                        // After a failed undo, redo is cleared because the redo history may no
                        // longer match the document.
                        ClearInconsistentStack(itemToExecute);
                        return;
                    }
                    _redo.Add(itemToExecute);
                    RaiseChangedEvent(CaretakerChanges.Undo);
                }
            }
            catch (Exception l_Exception)
            {
                Debug.Assert(false, l_Exception.ToString());
            }
            finally
            {
                _inProgress = false;
            }
        }

        public void Redo()
        {
            try
            {
                _inProgress = true;
                int l_CurrentLastItemIndex = _redo.Count - 1;
                if (l_CurrentLastItemIndex >= 0)
                {
                    ICommand itemToExecute = _redo[l_CurrentLastItemIndex];
                    _redo.RemoveAt(l_CurrentLastItemIndex);
                    // Redo re-executes the command; a failure discards it along with the rest of
                    // redo.
                    if (itemToExecute.Execute() == false)
                    {
                        ClearInconsistentStack(itemToExecute);
                        return;
                    }
                    _undo.Add(itemToExecute);
                    RaiseChangedEvent(CaretakerChanges.Redo);
                }
            }
            catch (Exception l_Exception)
            {
                Debug.Assert(false, l_Exception.ToString());
            }
            finally
            {
                _inProgress = false;
            }
        }

        private void ClearInconsistentStack(ICommand item)
        {
            TryDispose(item);
            ClearRedo();
        }

        private void RaiseChangedEvent(CaretakerChanges change)
        {
            if (_caretakerChanged != null)
                _caretakerChanged(change);
        }

        #endregion Methods


    }
}
