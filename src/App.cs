/*
 * Keeps one list of forms shared by the whole program, and appends timestamped debug lines to
 * debug.log in the program folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// One shared list for the whole run. It starts empty, and nothing in this class adds to
        /// it.
        /// </summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>
        /// appends a line to debug.log beside the program
        /// </summary>
        public static void Debug(string message, string source) =>
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.log"),
                $"{DateTime.Now:s} {source}: {message}{Environment.NewLine}");
    }
}
