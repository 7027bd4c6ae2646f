using System.Globalization;
using System.IO;

public partial class EnergyPlusWriter
{
    /// <summary>
    /// Opening a StreamWriter on the path replaces any existing file. Numbers are written with a
    /// decimal point, the way EnergyPlus reads them, whatever the machine's culture.
    /// </summary>
    public void open()
    {
        m_ci_us_en = new CultureInfo("en-US", false); // Dezimalpunkt statt Komma!

        m_writer = new StreamWriter(m_idfDatei);
    }
}
