using System;
using System.IO;

namespace Tests
{
    /// <summary>The screens' lines of example/scenes (copied beside the tests), one copy of each screen, as README's runs take them.</summary>
    internal static class Scenes
    {
        public static string[] Lines(string name)
        {
            return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes", name + ".txt"));
        }
    }
}
