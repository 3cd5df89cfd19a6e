/*
 * Lets callers ask the main navigation to select an item by its name.
 */
namespace unarchiverOne.Service
{
    interface IMainNavigationService
    {
        void SelectNavigationItem(string name);
    }
}
