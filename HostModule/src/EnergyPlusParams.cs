/*
 * Holds the settings for a building energy simulation run as public fields, each given a starting
 * value by the constructor so a new instance is usable without further setup. Callers read and
 * overwrite the fields directly, and nothing validates later assignments. Two static helpers
 * convert the surface roughness enum to and from its text form. hasGroundReflectance scans the
 * twelve monthly reflectance values. Disposal follows the standard pattern but releases nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


public class EnergyPlusParams : IDisposable
{
    public string m_version;
    public int m_timestepsPerHour;
    public string m_terrain;
    public double m_loadsConvergenceTolerance;
    public double m_tempConvergenceTolerance;
    public string m__solarDistribution;
    public int m_maxNumberWarmupDays;
    public int m_minNumberWarmupDays;
    public Boolean m_generateSelfShading;
    public string m_surfaceConvectionAlgorithmInside;
    public string m_surfaceConvectionAlgorithmOutside;
    public string m_heatBalanceAlgorithm;
    public string m_shadowCalculationMethod;
    public string m_shadowCalculationUpdateMethod;
    public int m_shadowCalculationFrequency;
    /// <summary>
    /// Both monthly lists are readonly references, so callers can edit or clear their contents but
    /// cannot replace the lists themselves. The constructor fills each list with exactly twelve
    /// entries, with index 0 for January through index 11 for December.
    /// </summary>
    public readonly List<double> m_vGroundTemperatureDefault = new List<double>();
    public readonly List<double> m_vGroundReflectanceDefault = new List<double>();
    public double m_defaultValue;
    public double m_thermalAbsorptanceDefault;
    public double m_solarAbsorptanceDefault;
    public double m_visibleAbsorptanceDefault;

    public enum SURFACE_ROUGHNESS
    {
        VeryRough,
        Rough,
        MediumRough,
        MediumSmooth,
        Smooth,
        VerySmooth
    };

    public SURFACE_ROUGHNESS m_roughness;

    //sizing parameters
    public double m_maximumHeatingSupplyAirTemperature;
    public double m_minimumCoolingSupplyAirTemperature;
    public double m_maximumHeatingSupplyAirHumidityRatio;
    public double m_minimumCoolingSupplyAirHumidityRatio;
    public Boolean m_addWeatherFileDays;
    public int m_weatherDesignPeriodBeginMonth;
    public int m_weatherDesignPeriodBeginDayOfMonth;
    public int m_weatherDesignPeriodEndMonth;
    public int m_weatherDesignPeriodEndDayOfMonth;

    /// <summary>
    /// Sets the warm-up bounds to 6 and 25 days and the design period to run from day 15 to day 31
    /// of month 1. The other defaults are set below.
    /// </summary>
    public EnergyPlusParams()
    {
        m_version = "9.3";
        m_timestepsPerHour = 4;
        m_terrain = "Urban";
        m_loadsConvergenceTolerance = 0.04;
        m_tempConvergenceTolerance = 0.4;
        m__solarDistribution = "MinimalShadowing";
        m_maxNumberWarmupDays = 25;
        m_minNumberWarmupDays = 6;
        m_generateSelfShading = false;
        m_surfaceConvectionAlgorithmInside = "TARP";
        m_surfaceConvectionAlgorithmOutside = "DOE-2";
        m_shadowCalculationMethod = "PolygonClipping";
        m_shadowCalculationUpdateMethod = "Periodic";
        m_shadowCalculationFrequency = 20;
        m_heatBalanceAlgorithm = "ConductionTransferFunction";
        m_vGroundTemperatureDefault.Add(5.3);m_vGroundTemperatureDefault.Add(4.3);m_vGroundTemperatureDefault.Add(4.4);//January, February, March
        m_vGroundTemperatureDefault.Add(6.5);m_vGroundTemperatureDefault.Add(10);m_vGroundTemperatureDefault.Add(13.5);//April, May, June
        m_vGroundTemperatureDefault.Add(15.9);m_vGroundTemperatureDefault.Add(17.1);m_vGroundTemperatureDefault.Add(16.2);//July, August, September
        m_vGroundTemperatureDefault.Add(13.6);m_vGroundTemperatureDefault.Add(10.3);m_vGroundTemperatureDefault.Add(7.3);//October, November December
        // Every month starts at 0.2, so hasGroundReflectance returns true on a newly built
        // instance.
        m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);//January, February, March
        m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);//April, May, June
        m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);//July, August, September
        m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);m_vGroundReflectanceDefault.Add(0.2);//October, November December
        m_defaultValue = 0.0;
        m_thermalAbsorptanceDefault = 0.9;
        m_solarAbsorptanceDefault = 0.6;
        m_visibleAbsorptanceDefault = 0.6;
        m_roughness = SURFACE_ROUGHNESS.MediumRough;
        m_maximumHeatingSupplyAirTemperature = 50.0;//VDI 6007
        m_minimumCoolingSupplyAirTemperature = 13.0;//VDI 6007
        m_maximumHeatingSupplyAirHumidityRatio = 0.0156;//VDI 6007
        m_minimumCoolingSupplyAirHumidityRatio = 0.0077;//VDI 6007
        m_addWeatherFileDays = true;
        m_weatherDesignPeriodBeginMonth = 1;
        m_weatherDesignPeriodBeginDayOfMonth = 15;
        m_weatherDesignPeriodEndMonth = 1;
        m_weatherDesignPeriodEndDayOfMonth = 31;
    }
    /// <summary>
    /// Calls the virtual overload with true, then tells the runtime not to run a finalizer for this
    /// object. A derived class therefore only needs to override Dispose(bool).
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Empty in this class. An override receives true when called through Dispose() and releases
    /// its own resources there.
    /// </summary>
    protected virtual void Dispose(bool bDisposing)
    {
    }

    /// <summary>
    /// Returns the member's name as text. The default branch is reached only for integers cast
    /// outside the six members, and it maps them to "MediumRough". For each named member, passing
    /// the result to getRoughness gives the same member back.
    /// </summary>
    public static string getRoughnessString(SURFACE_ROUGHNESS roughness)
    {
        switch (roughness)
        {
            case SURFACE_ROUGHNESS.VeryRough:
                return "VeryRough";
            case SURFACE_ROUGHNESS.Rough:
                return "Rough";
            case SURFACE_ROUGHNESS.MediumRough:
                return "MediumRough";
            case SURFACE_ROUGHNESS.MediumSmooth:
                return "MediumSmooth";
            case SURFACE_ROUGHNESS.Smooth:
                return "Smooth";
            case SURFACE_ROUGHNESS.VerySmooth:
                return "VerySmooth";
            default:
                return "MediumRough";
        }
    }

    /// <summary>
    /// Matches case-sensitively using String.CompareTo, which compares under the current culture.
    /// "rough" or any unknown word yields MediumRough, and a null argument throws because CompareTo
    /// is called on it.
    /// </summary>
    public static SURFACE_ROUGHNESS getRoughness(string roughnessString)
    {
        if (roughnessString.CompareTo("VeryRough") == 0) return SURFACE_ROUGHNESS.VeryRough;
        if (roughnessString.CompareTo("Rough") == 0) return SURFACE_ROUGHNESS.Rough;
        if (roughnessString.CompareTo("MediumRough") == 0) return SURFACE_ROUGHNESS.MediumRough;
        if (roughnessString.CompareTo("MediumSmooth") == 0) return SURFACE_ROUGHNESS.MediumSmooth;
        if (roughnessString.CompareTo("Smooth") == 0) return SURFACE_ROUGHNESS.Smooth;
        if (roughnessString.CompareTo("VerySmooth") == 0) return SURFACE_ROUGHNESS.VerySmooth;
        return SURFACE_ROUGHNESS.MediumRough;
    }
    
    /// <summary>
    /// Check whether reflectance is greater than zero
    /// </summary>
    public Boolean hasGroundReflectance()
    {
        // Returns true at the first nonzero month; an empty list, or one holding only zeros,
        // yields false. For example, with the default twelve 0.2 values the loop stops at index 0.
        for (int i = 0; i < m_vGroundReflectanceDefault.Count; i++)
        {
            if (m_vGroundReflectanceDefault[i] != 0)
            {
                return true;
            }
        }
        return false;
    }
}
