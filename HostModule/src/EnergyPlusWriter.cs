/*
 * Writes an EnergyPlus input (IDF) text file object by object. Each write method appends
 * fixed-format objects with "!-" field annotations to m_writer, and most start with an empty line
 * to keep objects apart. Simulation settings, ground values and design-period dates come from the
 * EnergyPlusParams given to the constructor, and doubles are formatted with m_ci_us_en. Objects
 * appear in the order the caller invokes the methods, and nothing reorders or checks them. The
 * nested enums name input choices, and the protected get...String helpers turn each choice into
 * its keyword, returning an empty string for any value they do not map.
 */
using System;
using System.IO;
using System.Globalization;

public partial class EnergyPlusWriter : IDisposable
{
    /// <summary>
    /// Members carry explicit values 0 to 4; None has no keyword and getSurfaceTypeString turns it
    /// into an empty string.
    /// </summary>
    public enum SURFACE_TYPE
    {
        Wall = 0,
        Floor = 1,
        Ceiling = 2,
        Roof = 3,
        None = 4
    }

    public enum OUTSIDE_BOUNDARY_CONDITION
    {
        Surface = 0,
        Adiabatic = 1,
        Outdoors = 2,
        Ground = 3,
        OtherSideCoefficients = 4
    }

    public enum FENESTRATION_SURFACE_TYPE
    {
        Window = 0,
        Door = 1,
        GlassDoor = 2
    }

    public enum SURFACE_SIDE
    {
        Inside = 0,
        Outside = 1
    }

    public enum SURFACE_CONVECTION_ALGORITHM
    {
        Simple = 0,
        TARP = 1,
        DOE_2 = 2,
        MOWITT = 3
    }

    /// <summary>
    /// These spec-type enums map to keywords that differ from the member names: Absolute becomes
    /// "People" here, "LightingLevel" for lights and "EquipmentLevel" for devices.
    /// </summary>
    public enum OCCUPANT_NUBER_SPEC_TYPE
    {
        Absolute = 0,
        PeoplePerArea = 1,
        AreaPerPeople = 2
    }

    public enum LIGHTS_SPEC_TYPE
    {
        Absolute = 0,
        WattsPerArea = 1,
        WattsPerPerson = 2
    }

    public enum DEVICES_SPEC_TYPE
    {
        Absolute = 0,
        WattsPerArea = 1,
        WattsPerPerson = 2
    }

    /// <summary>
    /// VolumeFlow maps to "Flow/Zone" and AirChangesPerHour to "AirChanges/Hour".
    /// </summary>
    public enum INFILTRATION_SPEC_TYPE
    {
        VolumeFlow = 0,
        VolumeFlowPerFloorArea = 1,
        VolumeFlowPerExteriorArea = 2,
        VolumeFlowPerExteriorWallArea = 3,
        AirChangesPerHour = 4
    }

    /// <summary>
    /// Wood and OtherFuel share one keyword in writeBoiler.
    /// </summary>
    public enum BOILER_FUEL_TYPE
    {
        Electricity = 0,
        NaturalGas = 1,
        Propane = 2,
        Oil = 3,
        Coal = 4,
        Gasoline = 5,
        Diesel = 6,
        Wood = 7,
        OtherFuel = 8
    }

    public enum PUMP_CONFIGURATION_TYPE
    {
        VariableFlow = 0,
        ConstantFlow = 1
    }

    public enum PUMP_CONTROL_TYPE
    {
        Intermittent = 0,
        Continuous = 1
    }

    public enum GAS_TYPE
    {
        Air = 0,
        Argon = 1,
        Krypton = 2,
        Xenon = 3,
        Custom = 4
    }

    public enum BASEBOARD_HEATING_TYPE
    {
        HotWater = 0,
        Electric = 1
    }

    public enum HOT_WATER_SETPOINT_RESET_TYPE
    {
        None = 0,
        OotdoorAirTemperature = 1
    }

    protected string m_idfDatei;
    protected StreamWriter m_writer;
    /// <summary>
    /// Supplies every configurable value the write methods emit; each method reads it when it runs.
    /// </summary>
    protected EnergyPlusParams m_pEnergyPlusParams;
    protected CultureInfo m_ci_us_en;

    // um Ausgabe von EP-Ressourcen nur einmal auszugeben
    protected bool m_heatingAvailabilitySchedule_0_Written;
    /// <summary>
    /// The constructor sets all four flags to false, so each new writer starts with none marked as
    /// written.
    /// </summary>
    protected bool m_heatingAvailabilitySchedule_1_Written;
    protected bool m_coolingAvailabilitySchedule_0_Written;
    protected bool m_coolingAvailabilitySchedule_1_Written;


    /// <summary>
    /// Resets the once-only schedule flags and opens the output at once. The file then stays open
    /// until close() or Dispose is called.
    /// </summary>
    public EnergyPlusWriter(string idfDatei, EnergyPlusParams pEnergyPlusParams)
    {
        m_idfDatei = idfDatei;
        m_pEnergyPlusParams = pEnergyPlusParams;
        m_heatingAvailabilitySchedule_0_Written = false;
        m_heatingAvailabilitySchedule_1_Written = false;
        m_coolingAvailabilitySchedule_0_Written = false;
        m_coolingAvailabilitySchedule_1_Written = false;
        
        // Runs before any write method can be called; every write method assumes m_writer is open.
        open(); // in Datei schreiben
    }

    private void cleanup()
    {
        m_writer.Dispose();
    }

    /// <summary>
    /// Flushes and releases the file, as Dispose does through cleanup().
    /// </summary>
    public void close()
    {
        m_writer.Flush();
        m_writer.Close();
    }

    public void writeBasicSimulationParams()
    {
        // Version comes first in the file, and the value is inserted as-is between "Version, " and
        // ";".
        string s_line = "Version, " + m_pEnergyPlusParams.m_version + ";";
        m_writer.WriteLine(s_line);

        m_writer.WriteLine("");

        m_writer.WriteLine("SimulationControl,");
        m_writer.WriteLine("    No,                      !- Do Zone Sizing Calculation");
        // Only system sizing depends on a parameter: it is Yes when m_addWeatherFileDays is set,
        // and the matching sizing period comes from writeWeatherFileDays. Zone sizing, plant
        // sizing and sizing-period runs are always No.
        if (m_pEnergyPlusParams.m_addWeatherFileDays == true)
        {
            m_writer.WriteLine("    Yes,                     !- Do System Sizing Calculation");
        }
        else
        {
            m_writer.WriteLine("    No,                      !- Do System Sizing Calculation");
        }

        m_writer.WriteLine("    No,                      !- Do Plant Sizing Calculation");
        m_writer.WriteLine("    No,                      !- Run Simulation for Sizing Periods");
        m_writer.WriteLine("    Yes;                     !- Run Simulation for Weather File Run Periods");

        m_writer.WriteLine("");

        m_writer.WriteLine("ShadowCalculation,");

        // Method names are copied verbatim from the parameters and are not checked here.
        s_line = "    " + m_pEnergyPlusParams.m_shadowCalculationMethod + ",      !- Shadow Calculation Method";
        m_writer.WriteLine(s_line);

        s_line = "    " + m_pEnergyPlusParams.m_shadowCalculationUpdateMethod + ",      !- Shadow Calculation Update Method";
        m_writer.WriteLine(s_line);

        // The last field ends with ";" instead of ",", which closes the object.
        m_writer.WriteLine("    " + Module1.ConvertIntToXmlString(m_pEnergyPlusParams.m_shadowCalculationFrequency) + ";             !- Calculation Frequency");

        m_writer.WriteLine("");


        //// SurfaceConvectionAlgorithm:Inside
        ////------------------------------------

        s_line = "SurfaceConvectionAlgorithm:Inside, " + m_pEnergyPlusParams.m_surfaceConvectionAlgorithmInside + ";";
        m_writer.WriteLine(s_line);

        m_writer.WriteLine("");

        //// SurfaceConvectionAlgorithm:Outside
        ////------------------------------------

        s_line = "SurfaceConvectionAlgorithm:Outside, " + m_pEnergyPlusParams.m_surfaceConvectionAlgorithmOutside + ";";
        m_writer.WriteLine(s_line);

        m_writer.WriteLine("");

        //// HeatBalanceAlgorithm
        ////----------------------

        s_line = "HeatBalanceAlgorithm, " + m_pEnergyPlusParams.m_heatBalanceAlgorithm + ";";
        m_writer.WriteLine(s_line);

        m_writer.WriteLine("");

        //// Timestep
        ////----------

        s_line = "Timestep, " + Module1.ConvertIntToXmlString(m_pEnergyPlusParams.m_timestepsPerHour) + ";";
        // No blank line follows, because the next write method adds its own leading one.
        m_writer.WriteLine(s_line);

    }

    /// <summary>
    /// Writes a fixed run from 1 January to 31 December with blank years and Monday as start day,
    /// the same span and weekday as the DATA PERIODS header the weather writer emits; nothing is
    /// read from m_pEnergyPlusParams.
    /// </summary>
    public void writeRunPeriodFullYear()
    {
        m_writer.WriteLine("");

        m_writer.WriteLine("RunPeriod,");
        m_writer.WriteLine("    FULL_YEAR,               !- Name");
        m_writer.WriteLine("    1,                       !- Begin Month");
        m_writer.WriteLine("    1,                       !- Begin Day of Month");
        m_writer.WriteLine("     ,                       !- Begin Year");
        m_writer.WriteLine("    12,                      !- End Month");
        m_writer.WriteLine("    31,                      !- End Day of Month");
        m_writer.WriteLine("      ,                      !- End Year");
        m_writer.WriteLine("    Monday,                  !- Day of Week for Start Day");
        m_writer.WriteLine("    No,                      !- Use Weather File Holidays and Special Days");
        m_writer.WriteLine("    No,                      !- Use Weather File Daylight Saving Period");
        m_writer.WriteLine("    No,                      !- Apply Weekend Holiday Rule");
        m_writer.WriteLine("    No,                      !- Use Weather File Rain Indicators");
        m_writer.WriteLine("    No;                      !- Use Weather File Snow Indicators");
    }

    /// <summary>
    /// Reads m_vGroundTemperatureDefault at indices 0 to 11, so it needs at least 12 values; fewer
    /// throws while the line is still being built, before anything is written.
    /// </summary>
    public void writeDefaultGroundTemperature()
    {
        string s_line = "Site:GroundTemperature:BuildingSurface";

        for (uint u = 0; u < 12; u++)
        {
            // One decimal with a point, so 7.56 becomes "7.6", each value preceded by ", ".
            s_line += ", " + m_pEnergyPlusParams.m_vGroundTemperatureDefault[(int)u].ToString("F1", m_ci_us_en);
        }

        s_line += ";";

        m_writer.WriteLine("");
        m_writer.WriteLine(s_line);
    }

    public void writeDefaultGroundReflection()
    {
        // When hasGroundReflectance() is false nothing is written, not even the blank separator
        // line.
        if (m_pEnergyPlusParams.hasGroundReflectance())
        {
            string s_line = "Site:GroundReflectance";

            for (uint u = 0; u < 12; u++)
            {
                // Two decimals, so 0.2 gives "0.20".
                s_line += ", " + m_pEnergyPlusParams.m_vGroundReflectanceDefault[(int)u].ToString("F2", m_ci_us_en);
            }

            s_line += ";";

            m_writer.WriteLine("");
            m_writer.WriteLine(s_line);
        }
    }

    public void writeWeatherFileDays()
    {

        m_writer.WriteLine("");

        m_writer.WriteLine("SizingPeriod:WeatherFileDays,");
        m_writer.WriteLine("    WeatherDesignPeriod,         !- Name");
        // Month and day values go through Convert.ToString, not the en-US culture used for
        // doubles.
        m_writer.WriteLine("    " + System.Convert.ToString(m_pEnergyPlusParams.m_weatherDesignPeriodBeginMonth) + ",      !- Begin Month");
        m_writer.WriteLine("    " + System.Convert.ToString(m_pEnergyPlusParams.m_weatherDesignPeriodBeginDayOfMonth) + ", !- Begin Day of Month");
        m_writer.WriteLine("    " + System.Convert.ToString(m_pEnergyPlusParams.m_weatherDesignPeriodEndMonth) + ",      !- End Month");
        m_writer.WriteLine("    " + System.Convert.ToString(m_pEnergyPlusParams.m_weatherDesignPeriodEndDayOfMonth) + ", !- And Day of Month");
        m_writer.WriteLine("    Monday,                     !- Day of Week for Start Day");
        m_writer.WriteLine("    No,                         !- Use Weather File Daylight Saving Period");
        m_writer.WriteLine("    No;                         !- Use Weather File Rain and Snow Indicators");

    }

    /// <summary>
    /// Declares the vertex convention the file's surface coordinates are read with: start at the
    /// upper-left corner, counterclockwise, world coordinates.
    /// </summary>
    public void writeGlobalGeometryRules()
    {
        m_writer.WriteLine("");

        m_writer.WriteLine("GlobalGeometryRules,");
        m_writer.WriteLine("    UpperLeftCorner,         !- Starting Vertex Position");
        m_writer.WriteLine("    Counterclockwise,        !- Vertex Entry Direction");
        m_writer.WriteLine("    World;                   !- Coordinate System");
    }

    /// <summary>
    /// Writes one boiler named Boiler; only boiler type, capacity, efficiency and fuel vary, and
    /// priority, sizing factor, part-load ratios and outlet limit are constants.
    /// </summary>
    public void writeBoiler(bool hasCondensation, double capacity, double efficiency, BOILER_FUEL_TYPE fuelType)
    {
        m_writer.WriteLine("");

        m_writer.WriteLine("HVACTemplate:Plant:Boiler,");
        m_writer.WriteLine("      Boiler,                       !- Name");

        if (hasCondensation == true)
        {
            m_writer.WriteLine("      CondensingHotWaterBoiler,     !- Boiler Type");
        }
        else
        {
            m_writer.WriteLine("      HotWaterBoiler,               !- Boiler Type");
        }

        string sLine;

        // Capacity
        if (capacity > 0.0)
        {
            // A positive capacity gets two decimals, so 15000 gives "15000.00"; zero or negative
            // capacity becomes autosize.
            sLine = "    " + capacity.ToString("F2", m_ci_us_en) + ",      !- Capacity {W}";
        }
        else
        {
            sLine = "    autosize,                     !-Capacity {W}";
        }
        m_writer.WriteLine(sLine);

        // Efficiency
        sLine = "    " + efficiency.ToString("F2", m_ci_us_en) + ",      !- Efficiency";
        // Efficiency is not range-checked; 0.876 gives "0.88".
        m_writer.WriteLine(sLine);

        // Fuel Type
        switch (fuelType)
        {
            case BOILER_FUEL_TYPE.Electricity:
                sLine = "    Electricity,                     !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.NaturalGas:
                sLine = "    NaturalGas,                      !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Propane:
                // Propane is written as PropaneGas, and Oil below as FuelOil#1.
                sLine = "    PropaneGas,                      !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Oil:
                sLine = "    FuelOil#1,                       !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Coal:
                sLine = "    Coal,                            !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Gasoline:
                sLine = "    Gasoline,                        !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Diesel:
                sLine = "    Diesel,                          !-Fuel Type";
                break;
            case BOILER_FUEL_TYPE.Wood:
            // Wood has no keyword of its own and shares OtherFuel1 with OtherFuel.
            case BOILER_FUEL_TYPE.OtherFuel:
                sLine = "    OtherFuel1,                      !-Fuel Type";
                break;
        }

        m_writer.WriteLine(sLine);

        m_writer.WriteLine("      1,                    !- Priority");
        m_writer.WriteLine("      1,                    !- Sizing Factor");
        m_writer.WriteLine("      0,                    !- Minimum Part Load Ratio");
        m_writer.WriteLine("      1.1,                  !- Maximum Part Load Ratio");
        m_writer.WriteLine("      1,                    !- Optimum Part Load Ratio");
        m_writer.WriteLine("      100;                  !- Water Outlet Upper Temperature Limit {C}");
    }


    /// <summary>
    /// Writes the caller's text as one object by adding the closing ";". Null or empty text writes
    /// nothing, and unlike most write methods no blank line comes before it. Example:
    /// "Output:Surfaces:List,Details" becomes "Output:Surfaces:List,Details;".
    /// </summary>
    public void writeOutput(string resource)
    {
        if (!(String.IsNullOrEmpty(resource)))
        {
            m_writer.WriteLine(resource + ";");
        }
    }

    /// <summary>
    /// The default branch returns "" for None and for any value outside the enum.
    /// </summary>
    protected string getSurfaceTypeString(SURFACE_TYPE surfaceType)
    {
        switch (surfaceType)
        {
            case SURFACE_TYPE.Wall:
                return "Wall";
            case SURFACE_TYPE.Floor:
                return "Floor";
            case SURFACE_TYPE.Ceiling:
                return "Ceiling";
            case SURFACE_TYPE.Roof:
                return "Roof";
            default:
                return "";
        }
    }

    /// <summary>
    /// Each member's keyword equals its own name.
    /// </summary>
    protected string getOutsideBoundaryConditionString(OUTSIDE_BOUNDARY_CONDITION boundaryCondition)
    {
        switch (boundaryCondition)
        {
            case OUTSIDE_BOUNDARY_CONDITION.Surface:
                return "Surface";
            case OUTSIDE_BOUNDARY_CONDITION.Adiabatic:
                return "Adiabatic";
            case OUTSIDE_BOUNDARY_CONDITION.Outdoors:
                return "Outdoors";
            case OUTSIDE_BOUNDARY_CONDITION.Ground:
                return "Ground";
            case OUTSIDE_BOUNDARY_CONDITION.OtherSideCoefficients:
                return "OtherSideCoefficients";
            default:
                return "";
        }
    }

    protected string getFenestrationSurfaceTypeString(FENESTRATION_SURFACE_TYPE fenestrationSurfaceType)
    {
        switch (fenestrationSurfaceType)
        {
            case FENESTRATION_SURFACE_TYPE.Window:
                return "Window";
            case FENESTRATION_SURFACE_TYPE.Door:
                return "Door";
            case FENESTRATION_SURFACE_TYPE.GlassDoor:
                return "GlassDoor";
            default:
                return "";
        }
    }

    /// <summary>
    /// PeoplePerArea and AreaPerPeople become "People/Area" and "Area/Person".
    /// </summary>
    protected string getOccupantNumberSpecTypeString(OCCUPANT_NUBER_SPEC_TYPE specType)
    {
        switch (specType)
        {
            case OCCUPANT_NUBER_SPEC_TYPE.Absolute:
                return "People";
            case OCCUPANT_NUBER_SPEC_TYPE.PeoplePerArea:
                return "People/Area";
            case OCCUPANT_NUBER_SPEC_TYPE.AreaPerPeople:
                return "Area/Person";
            default:
                return "";
        }
    }

    protected string getLightsSpecTypeString(LIGHTS_SPEC_TYPE specType)
    {
        switch (specType)
        {
            case LIGHTS_SPEC_TYPE.Absolute:
                return "LightingLevel";
            case LIGHTS_SPEC_TYPE.WattsPerArea:
                return "Watts/Area";
            case LIGHTS_SPEC_TYPE.WattsPerPerson:
                return "Watts/Person";
            default:
                return "";
        }
    }

    protected string getDevicesSpecTypeString(DEVICES_SPEC_TYPE specType)
    {
        switch (specType)
        {
            case DEVICES_SPEC_TYPE.Absolute:
                return "EquipmentLevel";
            case DEVICES_SPEC_TYPE.WattsPerArea:
                return "Watts/Area";
            case DEVICES_SPEC_TYPE.WattsPerPerson:
                return "Watts/Person";
            default:
                return "";
        }
    }

    protected string getInfiltrationRateSpecTypeString(INFILTRATION_SPEC_TYPE specType)
    {
        switch (specType)
        {
            case INFILTRATION_SPEC_TYPE.VolumeFlow:
                return "Flow/Zone";
            case INFILTRATION_SPEC_TYPE.VolumeFlowPerFloorArea:
                return "Flow/Area";
            case INFILTRATION_SPEC_TYPE.VolumeFlowPerExteriorArea:
                return "Flow/ExteriorArea";
            case INFILTRATION_SPEC_TYPE.VolumeFlowPerExteriorWallArea:
                return "Flow/ExteriorWallArea";
            case INFILTRATION_SPEC_TYPE.AirChangesPerHour:
                return "AirChanges/Hour";
            default:
                return "";
        }
    }

    protected string getGasTypeString(GAS_TYPE gasType)
    {
        switch (gasType)
        {
            case GAS_TYPE.Air:
                return "Air";
            case GAS_TYPE.Argon:
                return "Argon";
            case GAS_TYPE.Krypton:
                return "Krypton";
            case GAS_TYPE.Xenon:
                return "Xenon";
            case GAS_TYPE.Custom:
                // Custom has no keyword, so it yields "" just like an unknown value.
                return "";
            default:
                return "";
        }
    }

    /// <summary>
    /// cleanup runs only when disposing is true; after close() it disposes the same StreamWriter
    /// again.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            cleanup();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
