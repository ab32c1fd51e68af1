// Stand-in for the inventory business service: plain stand-in. Holds the namespace the add-in imports; nothing in it is called.
namespace BrariVan.Business.Inventory
{
    public class MasterItemService
    {
    }
}
