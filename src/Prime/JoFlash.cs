/*
 * Console helpers: one sets the console title and, on Windows, the buffer and window sizes; the
 * other prints a fixed boxed banner naming JoFlash Prime.
 */
using System;
namespace JoFlash
{
    public class Configuration
    {
        public static void SetConsole(string title, int bufferWidth, int bufferHeight, int windowWidth, int windowHeight)
        {
            Console.Title = title;
            // Buffer and window sizes can only be set on Windows; elsewhere they throw.
            if (OperatingSystem.IsWindows())
            {
                // The buffer is set before the window.
                Console.SetBufferSize(bufferWidth, bufferHeight);
                Console.SetWindowSize(windowWidth, windowHeight);
            }
        }
    }
    public class LogosETC
    {
        public static void printlogo()
        {
            Console.WriteLine("+---------------+\n| JoFlash Prime |\n+---------------+");
        }
    }
}
