using System.Security;
using ZENVIREX.FENROREX.BuW.DataServices;

/// <summary>
/// Module1's own module globals, which its Init* methods set, and the constructor of the ILCD
/// wrapper. The native functions it calls by short names come from the host's native runtime.
/// </summary>
internal unsafe partial class Module1 : NativeRuntime
{
    internal static double k_pi;
    internal static double RadiansToDegrees;
    internal static double DegreesToRadians;
    internal static double k_pi_2;
    internal static double DegreesToRadians_2;

    internal static double k_pi_3, RadiansToDegrees_3;
    internal static double k_pi_4;
    internal static double k_pi_5, k_tau_5, k_half_pi_5, DegreesToRadians_5, RadiansToDegrees_5;
    internal static double k_pi_6, k_tau_6, k_half_pi_6, DegreesToRadians_6, RadiansToDegrees_6;

    /// <summary>
    /// The wrapper is one GC-handle slot; its handle is allocated here and targets a new client
    /// from DataServiceFactory.
    /// </summary>
    [SecuritySafeCritical]
    internal static ILCDWrapper* ConstructIlcdWrapper(ILCDWrapper* wrapper)
    {
        GcRootHandle* root = AllocGcHandle((GcRootHandle*)wrapper);
        SetIlcdClientTarget(root, DataServiceFactory.CreateIlcdService());
        return wrapper;
    }
}
