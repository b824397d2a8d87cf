/*
 * Names no values; the tests cast integers such as (OrderViewState)3.
 */
namespace Plugin.App.Enums
{
    public enum OrderViewState
    {
    }
}
