namespace DAL.Workflow.ApplicationContext
{
    /// <summary>
    /// Workflow settings read at start from the program's settings.
    /// </summary>
    public static class AppConfiguration
    {
        public static bool IsHijri { get; set; }

        /// <summary>Folder of the numbered SQL script files; ends with a directory separator.</summary>
        public static string SqlScriptFolderPath { get; set; }
    }
}
