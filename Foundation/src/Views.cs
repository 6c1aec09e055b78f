/*
 * Enum of the two views: physical and data.
 */
namespace Foundation
{
    public enum Views
    {
        Physical,
        Data
    }
}
