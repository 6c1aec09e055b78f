using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Foundation.Interfaces;

namespace Foundation.Extensions
{
    /// <summary>
    /// Visual tree helpers reached through an extension method. The factory is static, so replacing
    /// it affects every caller.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Default factory: a new utility wrapping the calling object on every VisualTree() call.
        /// </summary>
        static Func<DependencyObject, IVisualTreeUtility> _utilityFactory = x => new VisualTreeUtility(x);

        public static IVisualTreeUtility VisualTree(this DependencyObject caller)
        {
            return _utilityFactory(caller);
        }

        /// <summary>
        /// Swaps the factory for one that returns the given utility whatever the caller is. Nested
        /// replacements must be disposed in reverse order to restore correctly.
        /// </summary>
        public class ReplacementDuringUnitTests : IDisposable
        {
            private Func<DependencyObject, IVisualTreeUtility> _previousFactory;

            public ReplacementDuringUnitTests(IVisualTreeUtility newUtility)
            {
                _previousFactory = _utilityFactory;
                // Every VisualTree() call returns this same instance until disposal.
                _utilityFactory = x => newUtility;
            }

            public void Dispose()
            {
                // Restores the factory that was active when this replacement was created, not
                // necessarily the default.
                _utilityFactory = _previousFactory;
            }
        }
    }

    /// <summary>
    /// Search helpers anchored at the object given to the constructor. The start object itself is
    /// never returned as a child or a parent.
    /// </summary>
    public class VisualTreeUtility : IVisualTreeUtility
    {
        private DependencyObject _caller;

        public VisualTreeUtility(DependencyObject caller)
        {
            _caller = caller;
        }

        public T FindChild<T>() where T : DependencyObject
        {
            return FindChild<T>(_caller);
        }

        private static T FindChild<T>(DependencyObject parent) where T : DependencyObject
        {
            return FindChild<T>(parent, child => true);
        }
        
        /// <summary>
        /// Find the child which meets criteria specified by the predicate, starting at this 
        /// instance and searching all descendants in a pre-order.
        /// </summary>
        /// <typeparam name="T">Type of the child to look for</typeparam>
        /// <param name="predicate">Function to test each found child against - return true if a
        /// match is found.</param>
        /// <returns>first Child found having type of T and matching predicate; throws if not found</returns>
        public T FindChild<T>(Func<T, bool> predicate) where T :
          DependencyObject
        {
            return FindChild<T>(_caller, predicate);
        }

        private static T FindChild<T>(DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            var children = FindChildren(parent, predicate);
            // First throws InvalidOperationException when nothing matches. Use TryFindChild when
            // absence is expected.
            return children.First();
        }

        /// <summary>
        /// Try to find the first Descendant having the specified type.
        /// </summary>
        /// <remarks>
        /// Traverses the visual tree in a pre-order over the Descendants of 
        /// this instance until a child with a matching type is found.
        /// </remarks>
        /// <typeparam name="T">Type of the child to look for</typeparam>
        /// <param name="foundChild">Found child or null</param>
        /// <returns>True if a match is found.</returns>
        public bool TryFindChild<T>(out T foundChild) where T : DependencyObject
        {
            return TryFindChild<T>(_caller, out foundChild);
        }
        private static bool TryFindChild<T>(DependencyObject parent, out T foundChild) where T : DependencyObject
        {
            return TryFindChild<T>(parent, child => true, out foundChild);
        }
        
        /// <summary>
        /// Find the Visual children of this instance that are either of 
        /// the same type or derived from the specified type and match 
        /// the specified predicate returns boolean.
        /// </summary>
        /// <typeparam name="T">Type of the child to looked for</typeparam>
        /// <param name="predicate">Function that tests each candidate child.</param>
        /// <param name="foundChild">First child found matching predicate, or null if not found.</param>
        /// <returns>true if a matching child is found.</returns>
        public bool TryFindChild<T>(Func<T, bool> predicate, out T foundChild) where T : DependencyObject
        {
            return TryFindChild(_caller, predicate, out foundChild);
        }
        private static bool TryFindChild<T>(DependencyObject parent, Func<T, bool> predicate, out T foundChild) where T : DependencyObject
        {
            foundChild = null;
            var children = FindChildren(parent, predicate);
            // Returns false with foundChild null when nothing matches.
            if (children.Count() == 0) return false;
            foundChild = children.First();
            return true;
        }

        /// <summary>
        /// Find the children which meet criteria specified by the predicate, starting at this 
        /// instance and searching all descendants.
        /// </summary>
        /// <remarks>
        /// this searches the visual tree in a "preorder" - first checking each
        /// node then traversing the descendants tree.
        /// </remarks>
        /// <typeparam name="T">Type of the child to look for</typeparam>
        /// <param name="predicate">Function to test each found child against - return true if a
        /// match is found.</param>
        /// <returns>Children found having type of T and matching predicate; empty if none are found</returns>
        public IEnumerable<T> FindChildren<T>(Func<T, bool> predicate) where T : DependencyObject
        {
            return FindChildren(_caller, predicate);
        }

        /// <summary>
        /// Depth-first pre-order: each match is yielded before its own descendants. Non-matching
        /// nodes are still searched below.
        /// </summary>
        private static IEnumerable<T> FindChildren<T>(DependencyObject parent, Func<T, bool> predicate) where T : DependencyObject
        {
            var children = new List<DependencyObject>();
            // Visual children come first. Non-visual objects contribute only logical children.
            if (parent is Visual || parent is System.Windows.Media.Media3D.Visual3D)
            {
                var numChildren = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < numChildren; i++)
                {
                    children.Add(VisualTreeHelper.GetChild(parent, i));
                }
            }
            // Logical children can include non-DependencyObject content such as strings, hence
            // OfType.
            foreach (var child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                // An element that is both a visual and a logical child of this parent is listed
                // only once.
                if(!children.Contains(child)) children.Add(child);
            }
            foreach (var child in children)
            {
                var typedChild = child as T;
                if (typedChild != null && predicate(typedChild))
                {
                    yield return typedChild;
                }
                
                // Nested iterators: every result passes back up through one enumerator per tree
                // level.
                foreach (T foundDescendant in FindChildren(child, predicate))
                {
                    yield return foundDescendant;
                }
            }
        }

        /// <summary>
        /// Traverse the visual tree upward, returning the first parent of the specified
        /// type.
        /// </summary>
        /// <typeparam name="T">type of the parent consumer is looking for.</typeparam>
        /// <returns>first parent if specified type is found, otherwise null.</returns>
        public T TryFindParent<T>() where T : DependencyObject
        {
            return TryFindParent<T>(_caller);
        }
        private static T TryFindParent<T>(DependencyObject child) where T : DependencyObject
        {
            return TryFindParent<T>(child, parent => true);
        }

        /// <summary>
        /// Traverse the visual tree upward, returning the first parent that of the specified
        /// type that also causes the supplied predicate to evaluate to true.
        /// </summary>
        /// <typeparam name="T">type of the parent consumer is looking for.</typeparam>
        /// <param name="predicate">function that must return true on a candidate parent</param>
        /// <returns>first parent if specified type is found, otherwise null.</returns>
        public T TryFindParent<T>(Func<T, bool> predicate) where T : DependencyObject
        {
            return TryFindParent<T>(_caller, predicate);
        }
        /// <summary>
        /// Follows visual parents, or the logical parent of a non-visual object, starting above the
        /// given object. Recursion depth equals the number of ancestors walked.
        /// </summary>
        private static T TryFindParent<T>(DependencyObject child, Func<T, bool> predicate) where T : DependencyObject
        {
            if (child == null) return null;

            // VisualTreeHelper.GetParent accepts only Visual or Visual3D objects.
            DependencyObject parentObject = (child is Visual || child is System.Windows.Media.Media3D.Visual3D)
                ? VisualTreeHelper.GetParent(child)
                : LogicalTreeHelper.GetParent(child);

            if (parentObject == null) return null;

            T parent = parentObject as T;

            // An ancestor of type T that fails the predicate is passed over and the walk continues
            // upward.
            if (parent != null && predicate(parent))
            {
                return parent;
            }
            else
            {
                return TryFindParent(parentObject, predicate);
            }
        }

        /// <summary>
        /// search a visual tree from the point of origin for a specific visual element
        /// </summary>
        /// <typeparam name="T">type of the Control you're looking for.</typeparam>
        /// <param name="reference">start point to begin the search.</param>
        /// <param name="point">point relative to the reference</param>
        /// <returns>the control of the element found to have a origin of the supplied point.</returns>
        public T TryFindFromPoint<T>(UIElement reference, Point point) where T : DependencyObject
        {
            // The point is in the reference element's coordinates. Elements not taking part in hit
            // testing are not returned.
            DependencyObject element = reference.InputHitTest(point) as DependencyObject;
            if (element == null)
            {
                return null;
            }
            else if (element is T)
            {
                return element as T; // return T instance.
            }
            else
            {
                // If the hit element is not a T, its nearest ancestor of type T is used, or
                // null if none exists.
                return TryFindParent<T>(element);
            }
        }
    }
}
