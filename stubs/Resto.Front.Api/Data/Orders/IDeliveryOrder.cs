// Stand-in for the POS host's delivery order (Resto.Front.Api): the plug-in names none of its members.
namespace Resto.Front.Api.Data.Orders
{
    public interface IDeliveryOrder
    {
    }
}
