// Stand-in for the program's own string table, which is hidden and absent here.
// It returns the id's decimal text ("6453" for 6453) and decodes nothing.
namespace Interop
{
    internal static class StringResources
    {
        public static string GetString(int id)
        {
            return id.ToString();
        }
    }
}
