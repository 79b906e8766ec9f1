using System;

namespace SYNOLIO.Utilities {
    /// <summary>
    /// Contains some functions for filter processing
    /// </summary>
    public static class FiltersMathFunctions {
        #region functions
        // separador epsilon
        public const double FEpsilon = 1e-5;
        // separador epsilon
        public const double Epsilon = 1e-6;

        /// <summary>
        /// Calculates the Alpha
        /// </summary>
        /// <param name="freqFilter">Filter frequency.</param>
        /// <param name="samplingFreq">Sample frequency.</param>
        /// <returns>Alpha.</returns>
        public static double CalculateAlpha(double freqFilter, double samplingFreq) {
           // alpha value
           if ((Math.Abs(freqFilter) < Epsilon) || (samplingFreq < Epsilon))
               return double.PositiveInfinity;
           // RC
           double alpha = 1.0 - Math.Exp(-(2.0 * Math.PI * freqFilter) / samplingFreq);
           // result
           return alpha;
        }
        #endregion
    }
}
