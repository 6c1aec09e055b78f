/*
 * Event type with no data; the type itself is the whole message.
 */
namespace Foundation.Events
{
    public class ResetRuleEvent
    {
    }
}
