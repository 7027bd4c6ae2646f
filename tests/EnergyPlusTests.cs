/*
 * Tests the EnergyPlus writers: input (IDF) files from EnergyPlusWriter and EnergyPlusParams, and
 * hourly weather (EPW) files from EnergyPlusWeatherDataWriter. Each test gets its own temporary
 * folder and runs under the de-DE culture, where a decimal comma would show if a number were
 * written with the current culture; Dispose restores the culture and deletes the folder with every
 * file in it. WriteIdf runs the given writer calls, closes the writer and returns the whole file,
 * so the tests compare exact lines, padding included.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
  public class EnergyPlusTests : IDisposable
  {
    /// <summary>
    /// A new GUID for every instance, and xUnit makes one instance per test, so no two tests share
    /// files.
    /// </summary>
    readonly string m_folder = Path.Combine(Path.GetTempPath(), "ep-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Read before the constructor changes it, so Dispose can give the thread back its own culture.
    /// </summary>
    readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;

    public EnergyPlusTests()
    {
      Directory.CreateDirectory(m_folder);
      // A comma culture, so a number written with the machine's culture would show.
      Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
    }

    public void Dispose()
    {
      Thread.CurrentThread.CurrentCulture = m_culture;
      Directory.Delete(m_folder, true);
    }

    string WriteIdf(EnergyPlusParams parameters, Action<EnergyPlusWriter> write)
    {
      var file = Path.Combine(m_folder, "model.idf");
      var writer = new EnergyPlusWriter(file, parameters);
      write(writer);
      // The file is read only after close, once the writer has written everything out.
      writer.close();
      return File.ReadAllText(file);
    }

    [Fact]
    public void InputFileWithEveryRecordAndDecimalPoints()
    {
      var idf = WriteIdf(new EnergyPlusParams(), w =>
      {
        w.writeBasicSimulationParams();
        w.writeRunPeriodFullYear();
        w.writeDefaultGroundTemperature();
        w.writeDefaultGroundReflection();
        w.writeWeatherFileDays();
        w.writeGlobalGeometryRules();
        // With true the boiler is a condensing one, and 12500.5 must appear as 12500.50 with a
        // point even under a comma culture.
        w.writeBoiler(true, 12500.5, 0.92, EnergyPlusWriter.BOILER_FUEL_TYPE.NaturalGas);
        w.writeOutput("Output:Variable,*,Zone Mean Air Temperature,Hourly");
      });

      // The version record opens the file.
      Assert.StartsWith("Version, 9.3;", idf);
      Assert.Contains("    Yes,                     !- Do System Sizing Calculation", idf);
      Assert.Contains("    20;             !- Calculation Frequency", idf);
      Assert.Contains("Timestep, 4;", idf);
      Assert.Contains("    FULL_YEAR,               !- Name", idf);
      Assert.Contains("Site:GroundTemperature:BuildingSurface, 5.3, 4.3, 4.4, 6.5, 10.0, 13.5, 15.9, 17.1, 16.2, 13.6, 10.3, 7.3;", idf);
      Assert.Contains("Site:GroundReflectance, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20, 0.20;", idf);
      Assert.Contains("    15, !- Begin Day of Month", idf);
      Assert.Contains("    Counterclockwise,        !- Vertex Entry Direction", idf);
      Assert.Contains("      CondensingHotWaterBoiler,     !- Boiler Type", idf);
      Assert.Contains("    12500.50,      !- Capacity {W}", idf);
      Assert.Contains("    0.92,      !- Efficiency", idf);
      Assert.Contains("    NaturalGas,                      !-Fuel Type", idf);
      // writeOutput adds the closing ';' and a line break, and as the last call its record ends
      // the file.
      Assert.EndsWith("Output:Variable,*,Zone Mean Air Temperature,Hourly;" + Environment.NewLine, idf);
    }

    [Fact]
    public void GroundReflectanceIsLeftOutWhenEveryValueIsZero()
    {
      var parameters = new EnergyPlusParams();
      // The default values count as present.
      Assert.True(parameters.hasGroundReflectance());

      for (int i = 0; i < 12; i++)
        parameters.m_vGroundReflectanceDefault[i] = 0;
      // Only twelve zeros turn hasGroundReflectance false; a negative value still counts as
      // present.
      Assert.False(parameters.hasGroundReflectance());
      parameters.m_vGroundReflectanceDefault[11] = -0.1;
      Assert.True(parameters.hasGroundReflectance());
      parameters.m_vGroundReflectanceDefault[11] = 0;

      // With no value present writeDefaultGroundReflection writes nothing at all, so the file
      // stays empty.
      Assert.Equal("", WriteIdf(parameters, w => w.writeDefaultGroundReflection()));
    }

    [Fact]
    public void BoilerFuelKeywordsAndAutosize()
    {
      // Indexed by the enum's integer value, so the test takes the fuels as 0 to 8 in this order;
      // the last two both give OtherFuel1.
      var expected = new[] { "Electricity", "NaturalGas", "PropaneGas", "FuelOil#1", "Coal", "Gasoline", "Diesel", "OtherFuel1", "OtherFuel1" };
      foreach (EnergyPlusWriter.BOILER_FUEL_TYPE fuel in Enum.GetValues(typeof(EnergyPlusWriter.BOILER_FUEL_TYPE)))
      {
        // False and a capacity of 0 give a plain HotWaterBoiler whose capacity is left to
        // autosize.
        var idf = WriteIdf(new EnergyPlusParams(), w => w.writeBoiler(false, 0, 0.8, fuel));
        var lines = idf.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        // The boiler type is the fourth line of the file, the capacity the fifth, and the fuel
        // keyword opens the seventh.
        Assert.Equal("      HotWaterBoiler,               !- Boiler Type", lines[3]);
        Assert.Equal("    autosize,                     !-Capacity {W}", lines[4]);
        Assert.Equal(expected[(int)fuel], lines[6].Trim().Split(',')[0]);
      }
    }

    // Reaches the protected keyword lookup of the devices' design level.
    class DevicesKeyword : EnergyPlusWriter
    {
      public DevicesKeyword(string file) : base(file, new EnergyPlusParams()) { }

      /// <summary>
      /// Passes the protected getDevicesSpecTypeString through for the test.
      /// </summary>
      public string Of(DEVICES_SPEC_TYPE specType) { return getDevicesSpecTypeString(specType); }
    }

    [Fact]
    public void AbsoluteDevicesAreAnEquipmentLevel()
    {
      // The writer is disposable, and the using disposes it though nothing was written.
      using (var writer = new DevicesKeyword(Path.Combine(m_folder, "devices.idf")))
        Assert.Equal("EquipmentLevel", writer.Of(EnergyPlusWriter.DEVICES_SPEC_TYPE.Absolute));
    }

    [Fact]
    public void DisposeWithoutCloseKeepsWhatWasWritten()
    {
      var epw = Path.Combine(m_folder, "using.epw");
      // Only Dispose ends this writer; close is never called.
      using (var writer = new EnergyPlusWeatherDataWriter(epw, 49, 8, 100, 1, "A", "B", "C"))
        writer.writeDataRecord(2026, 6, 21, 1, 10, 2, 80, 8, 0, 0, 300);
      // Eight header lines and the one data record, so disposing kept the record.
      Assert.Equal(9, File.ReadAllLines(epw).Length);
    }

    [Fact]
    public void RoughnessNamesBothWays()
    {
      foreach (EnergyPlusParams.SURFACE_ROUGHNESS roughness in Enum.GetValues(typeof(EnergyPlusParams.SURFACE_ROUGHNESS)))
      {
        var name = EnergyPlusParams.getRoughnessString(roughness);
        // Each value's name is its enum name and reads back to the same value.
        Assert.Equal(roughness.ToString(), name);
        Assert.Equal(roughness, EnergyPlusParams.getRoughness(name));
      }
      // The lowercase "rough" gives MediumRough, and so does the out-of-range value 42 in the
      // other direction.
      Assert.Equal(EnergyPlusParams.SURFACE_ROUGHNESS.MediumRough, EnergyPlusParams.getRoughness("rough"));
      Assert.Equal("MediumRough", EnergyPlusParams.getRoughnessString((EnergyPlusParams.SURFACE_ROUGHNESS)42));
    }

    [Fact]
    public void WeatherFileWithHeaderAndHourlyRecords()
    {
      var file = Path.Combine(m_folder, "site.epw");
      var writer = new EnergyPlusWeatherDataWriter(file, 49.0069, 8.4037, 115.5, 1, "Karlsruhe", "BW", "DEU");
      writer.writeDataRecord(2026, 6, 21, 1, -2.5, 3.25, 80, 8, 100, 20, 300);
      writer.writeDataRecord(2026, 6, 21, 13, 24.5, 1.5, 45, 4, 600, 150, 350, 101325, 270);
      writer.close();

      var lines = File.ReadAllLines(file);
      Assert.Equal(10, lines.Length);
      // Latitude and longitude are rounded to three decimals, 49.0069 to 49.007 and 8.4037 to
      // 8.404, and the station name and number are fixed.
      Assert.Equal("LOCATION, Karlsruhe, BW, DEU, IFCExplorer, 999999, 49.007, 8.404, 1, 115.5", lines[0]);
      Assert.StartsWith("DESIGN CONDITIONS,", lines[1]);
      // The header ends with the data period, so data records start at index 8.
      Assert.Equal("DATA PERIODS,1,1,Data,Monday, 1/ 1,12/31", lines[7]);

      var night = lines[8].Split(',');
      // Each record has the 35 fields of an EPW data line.
      Assert.Equal(35, night.Length);
      // Missing values of precipitable water, aerosol optical depth, snow depth, days since snowfall.
      Assert.Equal(new[] { "999", "0.999", "999", "99" }, night.Skip(28).Take(4));
      // Year, month, day and hour as given, then minute 0.
      Assert.Equal(new[] { "2026", "6", "21", "1", "0" }, night.Take(5));
      Assert.Equal("-2.5", night[6]);
      Assert.Equal("80", night[8]);
      // The shorter call passes no pressure, so field 9 holds the missing-value 999999.
      Assert.Equal("999999", night[9]);
      Assert.Equal("0", night[14]);   // direct radiation with the sun below the horizon
      // Cloud cover of 8 eighths becomes 8 × 10 / 8 = 10 tenths.
      Assert.Equal("10", night[22]);  // cloud cover 8/8 in tenths
      // The sixth argument 3.25 lands in field 21, the EPW wind speed, with one decimal.
      Assert.Equal("3.3", night[21]);

      var noon = lines[9].Split(',');
      // The longer call passes a pressure of 101325 and a wind direction of 270.
      Assert.Equal("101325", noon[9]);
      Assert.Equal("350", noon[12]);
      // Latitude goes in both in degrees and in radians; with true the call returns the value the
      // test uses as the sine of the sun's height.
      var sine = EnergyPlusWeatherDataWriter.calcSolarAngle(49.0069, 8.4037, Math.PI * 49.0069 / 180.0, 6, 21, 13, true);
      // The horizontal direct value 600 goes into field 14 as direct normal radiation: divided by
      // that sine and written without decimals.
      Assert.Equal((600 / sine).ToString("F0", CultureInfo.InvariantCulture), noon[14]);
      Assert.Equal("150", noon[15]);
      Assert.Equal("270", noon[20]);
    }

    [Fact]
    public void SolarAngleAndLowSunCutoff()
    {
      double latRad = Math.PI * 49.0 / 180.0;
      // Near noon at the summer solstice the sun stands about 90 - 49 + 23.45 degrees high.
      Assert.InRange(EnergyPlusWeatherDataWriter.calcSolarAngle(49, 15, latRad, 6, 21, 13, false), 63.5, 64.8);
      // In December the noon height is about 90 − 49 − 23.45 = 17.55 degrees, inside this range.
      Assert.InRange(EnergyPlusWeatherDataWriter.calcSolarAngle(49, 15, latRad, 12, 21, 13, false), 16.8, 18.2);
      // At 1 o'clock at night the sun is below the horizon, so the value is negative.
      Assert.True(EnergyPlusWeatherDataWriter.calcSolarAngle(49, 15, latRad, 12, 21, 1, true) < 0);

      // Low November sun between 7 and 8 o'clock: above the horizon, but below the 3 degree cutoff.
      var lowSun = EnergyPlusWeatherDataWriter.calcSolarAngle(49, 15, latRad, 11, 21, 8, false);
      Assert.InRange(lowSun, 0, 3);

      var file = Path.Combine(m_folder, "low.epw");
      var writer = new EnergyPlusWeatherDataWriter(file, 49, 15, 100, 1, "A", "B", "C");
      // The 50 passed as direct radiation must come out as 0 in field 14, since the sun stands
      // below the cutoff.
      writer.writeDataRecord(2026, 11, 21, 8, 0, 0, 90, 0, 50, 10, 300);
      writer.close();
      Assert.Equal("0", File.ReadAllLines(file)[8].Split(',')[14]);
    }
  }
}
