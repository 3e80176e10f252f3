/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace GarmeRo.ServiceImpl
{
    internal class WarehosueDisplayDTO
    {
    }
}
