using System.Windows.Controls;

namespace HiQnetNetworkManager.Resources
{
    /// <summary>
    /// Is used when building a structure diagram
    /// </summary>
    public enum IndexOddEven
    {
        /// <summary>
        /// Alternates diagram rows; Odd is zero, so it is the default.
        /// </summary>
        Odd = 0,
        Even
    }
}
