/*
 * Single-member enum whose Description supplies the text Venue Recall List.
 */
using System.ComponentModel;

namespace Foundation
{
    public enum VenueRecallList
    {
        [Description("Venue Recall List")]
        VenueRecallList,
    }
}
