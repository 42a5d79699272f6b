/*
 * Base for script fragments built from one geodetic point: the constructor rejects a null point,
 * subclasses render it through Javascript, and ToString returns that same script text.
 */
using System;
using Util.M4A.Diagnostics;
using Util.M4A.Geodetic;

namespace Util.M4A.Web.JavascriptBuilder.Locations
{
    internal abstract class LocationBase
    {
        protected LocationBase(IGeodetic geodetic)
        {
            if (geodetic == null) { throw new ArgumentNullException(Member.GetName(() => geodetic)); }
            Geodetic = geodetic;
        }

        public abstract string Javascript { get; }
        public IGeodetic Geodetic { get; private set; }

        public override string ToString()
        {
            return this.Javascript;
        }
    }
}
