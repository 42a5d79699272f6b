using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Cysalix.Views
{
    /// <summary>
    /// Compass dial with needles kept by key. Each needle is drawn at its Direction plus
    /// DirectionDelta, which turns the whole dial; the marker shows the dial's north.
    /// </summary>
    public class CompassView : View
    {
        /// <summary>
        /// One needle: its length and the position of its text are fractions of the dial's radius.
        /// </summary>
        public sealed class CompassIndicator
        {
            public CompassIndicator()
            {
                Paint = new Paint();
                LengthFactor = 1;
                TextOffsetFactor = 1;
            }

            public Paint Paint { get; private set; }
            public float Direction { get; set; }
            public double LengthFactor { get; set; }
            public double TextOffsetFactor { get; set; }
            public string Text { get; set; }
        }

        private readonly Dictionary<object, CompassIndicator> _indicators = new Dictionary<object, CompassIndicator>();
        private readonly Paint _dialPaint = new Paint();

        public CompassView(Context context) : base(context)
        {
            MarkerPaint = new Paint();
        }

        public CompassView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            MarkerPaint = new Paint();
        }

        public float DirectionDelta { get; set; }

        public Paint MarkerPaint { get; private set; }

        public CompassIndicator this[object key]
        {
            get { return _indicators[key]; }
        }

        public CompassIndicator CreateIndicator(object key)
        {
            var indicator = new CompassIndicator();
            _indicators.Add(key, indicator);
            return indicator;
        }

        protected override void OnDraw(Canvas canvas)
        {
            float centerX = Width/2f, centerY = Height/2f, radius = Math.Min(centerX, centerY)*0.9f;
            canvas.DrawCircle(centerX, centerY, radius, _dialPaint);
            canvas.DrawCircle(X(0, radius), Y(0, radius), radius*0.05f, MarkerPaint);
            foreach (var indicator in _indicators.Values)
            {
                float length = (float)(radius*indicator.LengthFactor), textOffset = (float)(radius*indicator.TextOffsetFactor);
                canvas.DrawLine(centerX, centerY, X(indicator.Direction, length), Y(indicator.Direction, length), indicator.Paint);
                if (indicator.Text != null)
                    canvas.DrawText(indicator.Text, X(indicator.Direction, textOffset), Y(indicator.Direction, textOffset), indicator.Paint);
            }
        }

        // A direction d points d degrees counter-clockwise from the top, as north turns when the
        // device turns clockwise.
        private float X(float direction, float distance)
        {
            return Width/2f - distance*(float)Math.Sin((direction + DirectionDelta)*Math.PI/180);
        }

        private float Y(float direction, float distance)
        {
            return Height/2f - distance*(float)Math.Cos((direction + DirectionDelta)*Math.PI/180);
        }
    }
}
