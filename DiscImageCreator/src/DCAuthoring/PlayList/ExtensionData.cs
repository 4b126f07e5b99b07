/*
 * Declares an empty class with no fields or methods.
 */
namespace DiscImageCreator.DCAuthoring.PlayList
{
    public class ExtensionData
    {

    }
}
