/*
 * Declares an empty public Item class with no fields or methods.
 */
using SQLite;
namespace MIRIVEL
{
    public class Item
    {
        
    }
}
