/*
 * Pairs a unit string with a label in two public, mutable fields.
 */
namespace Foundation
{
    public class StringData
    {
        public string UnitString;
        public string Label;

        public StringData(string unitString, string label)
        {
            UnitString = unitString;
            Label = label;
        }
    }
}
