/*
 * Static members shared across the plug-in: a list of forms whose texts follow the language, a
 * trace line with a category, and a folder path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The open forms whose texts follow the language.</summary>
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string msg, string category) => Trace.WriteLine(msg, category);
    }

    public static class Env
    {
        /// <summary>
        /// Rebuilt on each read from the user's Documents folder; nothing here creates the Email
        /// folder.
        /// </summary>
        public static string MyEmailFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Email");
    }

    public enum Process { Scraping }
}
