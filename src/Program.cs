namespace CommandQueueManager;

/// <summary>
/// The application entry point.
/// </summary>
static class Program
{
    /// <summary>
    ///  The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // To customize application configuration such as set high DPI settings or default font,
        // see https://aka.ms/applicationconfiguration.
        ApplicationConfiguration.Initialize();
        // Runs the main form's message loop until the form is closed.
        Application.Run(new Form1());
    }
}
