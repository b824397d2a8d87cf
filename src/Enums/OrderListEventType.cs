/*
 * Names no values; the tests cast integers such as (OrderListEventType)1.
 */
namespace Plugin.App.Enums
{
    public enum OrderListEventType
    {
    }
}
