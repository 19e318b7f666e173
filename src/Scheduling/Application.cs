namespace Scheduling
{
    /// <summary>
    /// The host's scheduling application, handed to the control in its Context.
    /// </summary>
    public interface Application
    {
        IBravaDexFirma WybranaFirma { get; }

        string SerialNumber { get; }
    }
}
