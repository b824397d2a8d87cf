// Stand-in for the POS host's order service types (Resto.Front.Api): the plug-in names none of them.
namespace Resto.Front.Api.Data.Organization
{
    public enum OrderServiceTypes
    {
    }
}
