// Stand-in for the obfuscator's hidden-string store, which is not part of this source.
// It decodes nothing: each id gives a placeholder naming only the id ("s" and seven digits),
// eight characters long, so it can stand as an XML name, a header name or a DES key or IV.
namespace StringResources
{
    internal static class ResourceStrings
    {
        internal static string xeDcUHZBMQ(int id)
        {
            return "s" + id.ToString("D7");
        }
    }
}
