namespace QUALARO.EBE.Logging
{
    /// <summary>
    /// How serious a LogEntry is.
    /// </summary>
    public enum LoggingLevel
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
