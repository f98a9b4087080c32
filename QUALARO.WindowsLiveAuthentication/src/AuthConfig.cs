using System.Configuration;

namespace QUALARO.WindowsLiveAuthentication
{
  /// <summary>
  /// The sign-in handler's addresses, from the application's settings (appSettings).
  /// </summary>
  public static class AuthConfig
  {
    /// <summary>
    /// The Windows Live ID sign-in page; the return address is appended to it.
    /// </summary>
    public static string LiveLoginUrl
    {
      get { return ConfigurationManager.AppSettings["LiveLoginUrl"]; }
    }

    /// <summary>
    /// Where a user whose profile is locked is sent.
    /// </summary>
    public static string LockedUrl
    {
      get { return ConfigurationManager.AppSettings["LockedUrl"]; }
    }
  }
}
