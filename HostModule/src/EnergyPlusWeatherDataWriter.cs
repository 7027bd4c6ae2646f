/*
 * Writes an EnergyPlus weather (EPW) text file. The constructor stores the site data, fills the
 * eight header strings through setDefaultValues, then opens the file and writes them. After that,
 * each writeDataRecord call appends one comma-separated record line. Every double is formatted
 * with an en-US culture, and the sdr value passed in is divided by the sine of the sun's elevation
 * from calcSolarAngle before it is written. The file stays open until close() or Dispose(), and
 * both act on the same StreamWriter.
 */
using System;
using System.IO;
using System.Globalization;

/// <summary>
/// Owns one StreamWriter from construction onward, so an instance should be disposed, for example
/// in a using block, to flush and close the file.
/// </summary>
public class EnergyPlusWeatherDataWriter : IDisposable
{
    protected string m_epwDatei;
    protected StreamWriter m_writer;
    /// <summary>
    /// Used for every double written, so the output does not depend on the current thread's
    /// culture.
    /// </summary>
    protected CultureInfo m_ci_us_en;
    protected double m_lat;
    protected double m_lon;
    protected double m_height;
    protected int m_timeZone;
    protected string m_city;
    protected string m_state;
    protected string m_country;
    /// <summary>
    /// Derived once in the constructor and passed by getNormalRadiation to calcSolarAngle, which
    /// takes latitude in radians but longitude in degrees.
    /// </summary>
    protected double m_lat_rad;
    protected double m_lon_rad;

    /// <summary>
    /// These header strings are public, but open() writes them and the constructor already calls
    /// open(), so later assignments do not reach a file that is already open.
    /// </summary>
    public string m_headerLineLocation;
    public string m_headerLineDesignConditions;
    public string m_headerTypicalExtremePeriods;
    public string m_headerLineGroundTemperatures;
    public string m_headerLineDaylightSavings;
    public string m_comment_1;
    public string m_comment_2;
    public string m_DataPeriods;
    /// <summary>
    /// Inserted verbatim as one field after the hour and the constant 0 field of every record.
    /// </summary>
    public string m_dataSourceUncertaintyFlags;

    public EnergyPlusWeatherDataWriter(string epwDatei, double lat, double lon, double height, int timeZone, string city, string state, string country)
    {
        m_epwDatei = epwDatei;
        m_lat = lat;
        m_lon = lon;
        m_height = height;
        m_timeZone = timeZone;
        m_city = city;
        m_state = state;
        m_country = country;

        // Example: lat 48.0 gives about 0.8378 rad.
        m_lat_rad = Math.PI * lat / 180.0;
        m_lon_rad = Math.PI * lon / 180.0;

        m_ci_us_en = new CultureInfo("en-US", false); // Dezimalpunkt statt Komma!

        // Must run before open(), because open() writes exactly the header strings set here,
        // including the location line built from the fields above.
        setDefaultValues();

        open();
    }

    private void cleanup()
    {
        m_writer.Dispose();
    }

    public void open()
    {
        // Creates or overwrites the file at m_epwDatei, using StreamWriter's default UTF-8
        // encoding without a byte order mark.
        m_writer = new StreamWriter(m_epwDatei);

        // Schreiben der 1. 8 Zeilen
        m_writer.WriteLine(m_headerLineLocation);       
        m_writer.WriteLine(m_headerLineDesignConditions);
        m_writer.WriteLine(m_headerTypicalExtremePeriods);
        m_writer.WriteLine(m_headerLineGroundTemperatures); 
        m_writer.WriteLine(m_headerLineDaylightSavings);  
        m_writer.WriteLine(m_comment_1);
        m_writer.WriteLine(m_comment_2);
        m_writer.WriteLine(m_DataPeriods);
    }

    public void close()
    {
        // After close() no more records can be written; a later Dispose acts on the same, already
        // closed StreamWriter.
        m_writer.Flush();
        m_writer.Close();
    }

    public void writeDataRecord(int year, int month, int day, int hour, double temp, double wgs, int rf, int bed, double sdr, double sdf, double ad)
    {
        // Passes 999999 for druck and 9999 for wr, which the full overload then writes unchanged
        // into those fields.
        writeDataRecord(year, month, day, hour, temp, wgs, rf, bed, sdr, sdf, ad, 999999, 9999);
    }

    public void writeDataRecord(int year, int month, int day, int hour, double temp, double wgs, int rf, int bed, double sdr, double sdf, double ad, int druck, int wr)
    {
        // Fields are appended in a fixed order, and EPW readers locate values by position, so
        // adding or removing a comma shifts every later field.
        string line = Module1.ConvertIntToXmlString(year) + ",";

        line += Module1.ConvertIntToXmlString(month) + ",";
        line += Module1.ConvertIntToXmlString(day) + ",";
        // The ",0," adds a constant 0 field after hour.
        line += Module1.ConvertIntToXmlString(hour) + ",0,";
        line += m_dataSourceUncertaintyFlags + ",";

        // Dry Bulb Temperature
        // --------------------
        line += temp.ToString("F1", m_ci_us_en) + ",99.9,";

        // Relative Humidity
        // -----------------
        // in percent
        line += Module1.ConvertIntToXmlString(rf) + ",";

        // Atmospheric Pressure
        line += Module1.ConvertIntToXmlString(druck) + ",9999,9999,";

        // Horizontal infrared radiation from the sky
        line += ad.ToString("F0", m_ci_us_en) + ",";
        line += "9999,";

        // Waermestrahlung pro m2
        double sd = getNormalRadiation(month, day, hour, sdr);
        // The value written here is sdr divided by the sine of the solar elevation;
        // getNormalRadiation handles the zero and low-sun cases.
        line += sd.ToString("F0", m_ci_us_en) + ",";

        // DIFFUSSTRAHLUNG
        line += sdf.ToString("F0", m_ci_us_en) + ",";

        line += "99999,99999,99999,9999,";
        // wr comes from the caller, or is 9999 via the short overload.
        line += Module1.ConvertIntToXmlString(wr) + ",";

        // Wind Speed
        // ----------
        line += wgs.ToString("F1", m_ci_us_en) + ",";

        // Total and opaque sky cover in tenths, from eighths (* 1.25)
        int bed_aendered = (int)(bed * 1.25 + 0.5);
        line += Module1.ConvertIntToXmlString(bed_aendered) + ",";
        // The same converted value fills both sky cover fields.
        line += Module1.ConvertIntToXmlString(bed_aendered) + ",";

        line += "9999,9999,";

        // 9 = missing 
        line += "9,";

        // All remaining fields are constants, the same in every record.
        line += "999999999,";
        line += "999,0.999,";
        line += "999,";
        line += "99,0.000,0.0,0.0";

        // Each call writes one line, so records appear in the order the caller passes them;
        // nothing checks date order or duplicates.
        m_writer.WriteLine(line);
    }

    /// <summary>
    /// Static, so it needs no instance. It returns the sine of the sun's elevation when returnSinus
    /// is true, otherwise the elevation in degrees from asin, between -90 and 90; only lat_rad and
    /// lon enter the formula.
    /// </summary>
    public static double calcSolarAngle(double lat, double lon, double lat_rad, int month, int day, int hour, bool returnSinus)
    {
        // Approximates the day of year with 30.3-day months: 15 March gives 2 × 30.3 + 15 = 75.6,
        // and 31 December gives 364.3.
        double doy = (month - 1) * 30.3 + day;

        // Declination in degrees, within ±23.45; at doy 355 the cosine argument is exactly 2π,
        // giving -23.45.
        double delta = Math.Cos(2.0 * Math.PI * (doy + 10.0) / 365.0) * -23.45;
        double delta_rad = 2.0 * Math.PI / 360.0 * delta;

        // sin(elevation) = cos(hour angle)·cos(δ)·cos(lat) + sin(δ)·sin(lat). The hour angle uses
        // the middle of the hour (hour − 0.5), shifts by (15 − lon)/15 hours, subtracts noon and
        // adds a correction from two sine terms of doy, then scales hours by 15 to degrees and
        // converts to radians. With hour 13 and lon 15 the part before the correction is 0.5 h, or
        // 7.5°.
        double sinusbeta =
          Math.Cos(
          (
          (
          Math.Sin(doy * 0.0337 + 0.465) * -0.171 -
          Math.Sin(doy * 0.01787 - 0.168) * 0.1299) * 60.0 / 60.0 +
          (hour - 0.5 - (15.0 - lon) / 15.0 - 12)
          )
          * 15.0 * 2.0 * Math.PI / 360.0) *
        (Math.Cos(delta_rad) * Math.Cos(lat_rad)) +
          Math.Sin(delta_rad) * Math.Sin(lat_rad);

        if (returnSinus)
        {
            return sinusbeta;
        }
        else
        {
            // Example: a sine of 0.5 returns 30 degrees.
            return 360.0 / (2 * Math.PI) * Math.Asin(sinusbeta);
        }
    }

    protected void setDefaultValues()
    {
        m_headerLineLocation = generateHeaderLineLocation();
        m_headerLineDesignConditions = "DESIGN CONDITIONS,1,Climate Design Data 2009 ASHRAE Handbook,,Heating,2,-11.8,-9.2,-15,1,-10.8,-12.3,1.3,-8.3,12.8,6.3,11.5,6.6,3.3,100,Cooling,7,9.2,30,18.9,28,18.2,26.2,17.5,20.1,26.9,19.2,25.8,18.3,24.3,3.7,150,18,13,22.1,16.9,12.1,21.2,16,11.4,20.8,57.9,27,54.8,26.3,52,24.1,953,Extremes,10.4,9.1,8.1,24,-12.2,33.8,4.9,2.1,-15.7,35.3,-18.5,36.5,-21.3,37.7,-24.8,39.2";
        m_headerTypicalExtremePeriods = "TYPICAL/EXTREME PERIODS,6,Summer - Week Nearest Max Temperature For Period,Extreme,6/ 1,6/ 7,Summer - Week Nearest Average Temperature For Period,Typical,8/17,8/23,Winter - Week Nearest Min Temperature For Period,Extreme,2/17,2/23,Winter - Week Nearest Average Temperature For Period,Typical,1/27,2/ 2,Autumn - Week Nearest Average Temperature For Period,Typical,9/29,10/ 5,Spring - Week Nearest Average Temperature For Period,Typical,4/12,4/18";
        m_headerLineGroundTemperatures = "GROUND TEMPERATURES,3,.5,,,,4.94,2.03,1.24,1.93,5.86,10.25,14.39,17.39,18.26,16.86,13.47,9.19,2,,,,7.56,4.83,3.54,3.49,5.56,8.57,11.81,14.58,16.01,15.75,13.83,10.89,4,,,,9.26,7.15,5.85,5.45,6.22,7.97,10.14,12.28,13.72,14.06,13.24,11.52";
        m_headerLineDaylightSavings = "HOLIDAYS/DAYLIGHT SAVINGS,No,0,0,0";
        m_comment_1 = "COMMENTS 1,  ";
        m_comment_2 = "COMMENTS 2, ";
        m_DataPeriods = "DATA PERIODS,1,1,Data,Monday, 1/ 1,12/31";
        m_dataSourceUncertaintyFlags = "C9C9C9C9*0?9?9?9?9?9?9?9A7A7A7A7A7A7*0E8*0*0";
    }

    protected double getNormalRadiation(int month, int day, int hour, double sdr)
    {
        // An exact zero returns 0 without computing the sun position.
        if (sdr == 0.0)
        {
            return sdr;
        }

        double sinus = EnergyPlusWeatherDataWriter.calcSolarAngle(m_lat, m_lon, m_lat_rad, month, day, hour, true);

        // The cutoff is 3° in radians (about 0.0524) compared with a sine, and the two nearly
        // agree for small angles, so elevations under roughly 3°, including a sun below the
        // horizon, give 0 instead of a huge or negative quotient.
        if (sinus < 2.0 * Math.PI / 360.0 * 3.0)
        {
            return 0.0;
        }
        else
        {
            // Example: sdr 300 at a sine of 0.5 gives 600, and at a sine of 0.06 it gives 5000.
            return sdr / sinus;
        }
    }

    protected string generateHeaderLineLocation()
    {
        // Fields are separated by ", "; a fixed source text and 999999 fill the two fields after
        // country.
        string s = "LOCATION" +     
          ", " + m_city + 
          ", " + m_state +
          ", " + m_country + 
          ", " + "IFCExplorer, 999999, ";

        // Three decimals, so 48.13743 gives "48.137".
        s += m_lat.ToString("F3", m_ci_us_en) + ", ";

        s += m_lon.ToString("F3", m_ci_us_en) + ", ";

        // m_timeZone is an int, so only whole values can appear in this field.
        s += System.Convert.ToString(m_timeZone) + ", ";

        s += m_height.ToString("F1", m_ci_us_en);

        return s;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Disposing the StreamWriter flushes and closes the file; when disposing is false
            // nothing is released.
            cleanup();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
