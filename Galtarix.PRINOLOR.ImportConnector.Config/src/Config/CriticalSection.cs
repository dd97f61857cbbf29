namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// One process-wide lock object shared by all VRS engine calls.
    /// </summary>
    public static class CriticalSection
    {
        public static volatile object syncobject = new object();
    }
}
