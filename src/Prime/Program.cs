/*
 * Calls menus.runit() repeatedly until it returns 'E', which ends Main.
 */
namespace Prime
{
    public class Program
    {
        public static void Main()
        {
            while (menus.runit() != 'E') { }
        }
    }
}
