/*
 * Holds fixed text labels for switching energy and loss results: total energy and loss, TON and
 * TOFF energies with their max and min, and TON and TOFF losses.
 */
using Zalrotor.Scope.Applications.PWR.meas;

namespace Zalrotor.Scope.Applications.PWR.interfaces.results
{
    public struct PowerEnergySwitchingLossResultInterface_Fields
	{
        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the current text
        /// at run time instead of copying it in when they compile.
        /// </summary>
        public static readonly string TOTAL_ENERGY = "Total Energy";
        public static readonly string TOTAL_LOSS = "Total Loss";
        public static readonly string TON_ENERGY = "TON Energy";
        public static readonly string TOFF_ENERGY = "TOFF Energy";
        public static readonly string MAX_TON_ENERGY = "Max TON Energy";
        public static readonly string MIN_TON_ENERGY = "Min TON Energy";
        public static readonly string MAX_TOFF_ENERGY = "Max TOFF Energy";
        public static readonly string MIN_TOFF_ENERGY = "Min TOFF Energy";
        public static readonly string TON_LOSS = "TON Loss";
        public static readonly string TOFF_LOSS = "TOFF Loss";
	}
}
