namespace ComputerServices
{
    internal static class AppHost
    {
        // The program's VB My.Computer instance.
        internal static readonly object hK37RHmrEe = new Microsoft.VisualBasic.Devices.Computer();
    }
}
