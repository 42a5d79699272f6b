using System;

namespace Cysalix.WoodCutServices
{
    /// <summary>
    /// Volume of a log from its mid diameter d and length L: pi / 4 x d^2 x L.
    /// </summary>
    internal static class BuchmanForumulaK2
    {
        /// <summary>
        /// pi / 4 / 10^6: d^2 x L in cm^3 times this factor gives m^3.
        /// </summary>
        public const double FACTOR_PI_BY_4E6 = Math.PI / 4E6;
    }
}
