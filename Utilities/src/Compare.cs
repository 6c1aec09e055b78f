using System;

namespace Utilities
{
    /// <summary>
    /// This class contains methods to compare two collection of types.
    /// </summary>
    public class Compare
    {
        /// <summary>
        /// Returns true if the given two-dimension collections are the same.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        static public bool Equal<T>(T[][] left, T[][] right) where T : class
        {
            // The same reference, including both being null, counts as equal without walking the
            // contents.
            if (left == right || (left == null && right == null))
                return true;

            if ((left == null && right != null) || (left != null && right == null))
                return false;

            if (left.Length != right.Length)
                return false;

            // Rows are compared with the one-dimensional overload, so null rows in the same place
            // are treated as equal.
            for (int i = 0; i < left.Length; i++)
                if (!Equal<T>(left[i], right[i]))
                    return false;

            return true;
        }

        /// <summary>
        /// Returns true if the two given one-dimension collections are the same.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        static public bool Equal<T>(T[] left, T[] right) where T : class
        {
            if (left == right || (left == null && right == null))
                return true;

            if ((left == null && right != null) || (left != null && right == null))
                return false;

            if (left.Length != right.Length)
                return false;

            for (int i = 0; i < left.Length; i++)
            {
                // Nulls in the same position match; other elements are compared with their own
                // Equals, not by reference.
                if (left[i] == null && right[i] == null)
                    continue;

                if ((left[i] == null && right[i] != null) ||
                    (left[i] != null && right[i] == null))
                    return false;

                if (!left[i].Equals(right[i]))
                    return false;
            }

            return true;
        }
    }
}
