using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using ZENVIREX.FENROREX.BuW.DataServices.ILCD;

namespace ZENVIREX.FENROREX.BuW.DataServices
{
  public static class DataServiceFactory
  {
    /// <summary>
    /// A new client for an ILCD based service; Connect selects the service.
    /// </summary>
    public static IIlcdServiceClient CreateIlcdService()
    {
      return new IlcdServiceClient();
    }
  }
}
