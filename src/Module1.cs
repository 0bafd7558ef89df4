// Stand-in: the code hides its default strings behind SERT. This returns the text as given and decodes nothing.
namespace Obsalin
{
    public static class Module1
    {
        public static string SERT(string text, int key) => text;
    }
}
