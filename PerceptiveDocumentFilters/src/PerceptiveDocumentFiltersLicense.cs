/// <summary>
/// Holds one shared license key string, readable and writable across the assembly.
/// </summary>
internal class PerceptiveDocumentFiltersLicense
{
    public PerceptiveDocumentFiltersLicense() { }
    /// <summary>
    /// Not readonly, so callers can replace the key at runtime.
    /// </summary>
    public static string LICENSE_KEY = "YOUR-LICENSE-KEY";
}
