/*
 * Tests Module1's wrappers: a service object whose leading field is a GC root handle to a managed
 * ILCD client, and the lookups that name day types. The handle test frees the root before it
 * deletes the wrapper with size 8.
 */
using System;
using Xunit;
using ZENVIREX.FENROREX.BuW.DataServiceInterfaces;
using ZENVIREX.FENROREX.BuW.DataServices;

namespace Tests
{
  public unsafe class ModuleTests
  {
    [Fact]
    public void IlcdWrapperHoldsALiveClientUntilItsHandleIsFreed()
    {
      var service = Module1.CreateIlcdService();
      var root = (GcRootHandle*)service;

      var client = Module1.GetIlcdClientFromHandle(root);
      Assert.NotNull(client);
      Assert.IsType(DataServiceFactory.CreateIlcdService().GetType(), client);
      Assert.False(client.IsRequestComplete(new IntPtr(-1)));

      Module1.FreeGcHandle(root);
      // Freeing must zero the pointer-sized handle slot at the start of the wrapper.
      Assert.Equal(IntPtr.Zero, *(IntPtr*)root);
      Module1.delete(service, 8ul);
    }

    [Fact]
    public void DayTypeNames()
    {
      Assert.Equal("Weekdays", Module1.DayTypeToString(DaySchedule.DAY_TYPE.WeekDays));
      Assert.Equal("WinterDesignDay", Module1.DayTypeToString(DaySchedule.DAY_TYPE.WinterDesignDay));
      Assert.Equal("CustomDay2", Module1.DayTypeToString(DaySchedule.DAY_TYPE.CustomDay2));
      // An undefined value such as 99 yields an empty string.
      Assert.Equal("", Module1.DayTypeToString((DaySchedule.DAY_TYPE)99));

      var schedule = new DaySchedule { m_dayType = DaySchedule.DAY_TYPE.Saturday };
      Assert.Equal("Saturday", Module1.DayScheduleTypeToString(&schedule));
    }
  }
}
