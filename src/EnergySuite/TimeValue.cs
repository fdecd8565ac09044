/*
 * Defines a two-member enum; by default elmas is 0 and Life is 1.
 */
namespace EnergySuite
{
    public enum TimeValue
    {
        elmas,
        Life
    }
}
