/*
 * Requires a PageOnClosing method returning bool, which BackUp and Restore both implement by
 * returning true.
 */
namespace ZenveVik.SystemZenveVik
{
    internal interface IPage
    {
        bool PageOnClosing();
    }
}
