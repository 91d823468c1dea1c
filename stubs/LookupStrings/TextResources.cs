// Stand-in for the program's hidden string table, whose data is not in the repository. It decodes
// nothing: each id gives the marker "#" + id, so one id always gives one marker and every hidden
// text shows as a visible marker.
namespace LookupStrings
{
    internal static class TextResources
    {
        public static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
