namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// Transport of a Connection.
    /// </summary>
    public enum ConnectionType_E
    {
        TCP,
        UDP
    }
}
