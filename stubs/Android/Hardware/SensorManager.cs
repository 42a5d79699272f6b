// Stand-in for Android's API (Android.Hardware.SensorManager, Sensor, SensorEvent,
// ISensorEventListener and their enums): every sensor type is present; the caller delivers
// events with DeliverSensorEvent; GetRotationMatrix/GetOrientation follow Android's documented math.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer = 1,
        MagneticField = 2,
        Orientation = 3,
    }

    public enum SensorDelay
    {
        Normal = 3,
    }

    public enum SensorStatus
    {
    }

    public partial interface ISensorEventListener
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);
        void OnSensorChanged(SensorEvent e);
    }

    public partial class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type) { Type = type; }

        public SensorType Type { get; }
    }

    public partial class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor, float[] values) { Sensor = sensor; Values = values; }

        public Sensor Sensor { get; }
        public IList<float> Values { get; }
    }

    public partial class SensorManager : Java.Lang.Object
    {
        private readonly Dictionary<SensorType, Sensor> _sensors = new Dictionary<SensorType, Sensor>();
        private readonly List<KeyValuePair<ISensorEventListener, Sensor>> _listeners = new List<KeyValuePair<ISensorEventListener, Sensor>>();

        public Sensor GetDefaultSensor(SensorType type)
        {
            // Every type gets a sensor here, whereas Android's GetDefaultSensor gives null when
            // the device has no sensor of that type.
            return _sensors.TryGetValue(type, out var s) ? s : _sensors[type] = new Sensor(type);
        }

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs)
        {
            // A null listener is accepted and true is returned, whereas Android returns false for
            // it.
            if (sensor == null) return false;
            var entry = new KeyValuePair<ISensorEventListener, Sensor>(listener, sensor);
            if (!_listeners.Contains(entry)) _listeners.Add(entry);
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener, Sensor sensor)
        {
            _listeners.RemoveAll(l => l.Key == listener && l.Value == sensor);
        }

        // Test hook: hands one event of the sensor of this type to the listeners registered for it.
        public void DeliverSensorEvent(SensorType type, params float[] values)
        {
            var sensor = GetDefaultSensor(type);
            List<ISensorEventListener> listeners;
            listeners = _listeners.Where(l => l.Value == sensor).Select(l => l.Key).ToList();
            foreach (var listener in listeners) listener.OnSensorChanged(new SensorEvent(sensor, (float[])values.Clone()));
        }

        public static bool GetRotationMatrix(float[] R, float[] I, float[] gravity, float[] geomagnetic)
        {
            double ax = gravity[0], ay = gravity[1], az = gravity[2];
            double normsqA = ax * ax + ay * ay + az * az;
            const double g = 9.81, freeFallGravitySquared = 0.01 * g * g;
            if (normsqA < freeFallGravitySquared) return false;
            double ex = geomagnetic[0], ey = geomagnetic[1], ez = geomagnetic[2];
            double hx = ey * az - ez * ay, hy = ez * ax - ex * az, hz = ex * ay - ey * ax;
            double normH = Math.Sqrt(hx * hx + hy * hy + hz * hz);
            if (normH < 0.1) return false;
            hx /= normH; hy /= normH; hz /= normH;
            double invA = 1 / Math.Sqrt(normsqA);
            ax *= invA; ay *= invA; az *= invA;
            double mx = ay * hz - az * hy, my = az * hx - ax * hz, mz = ax * hy - ay * hx;
            if (R != null) Fill(R, hx, hy, hz, mx, my, mz, ax, ay, az);
            return true;
        }

        // Writes a 3x3 matrix into a 9-element array.
        private static void Fill(float[] m, params double[] v)
        {
            for (int i = 0; i < 9; i++) m[i] = (float)v[i];
        }

        public static float[] GetOrientation(float[] R, float[] values)
        {
            values[0] = (float)Math.Atan2(R[1], R[4]);
            values[1] = (float)Math.Asin(-R[7]);
            values[2] = (float)Math.Atan2(-R[6], R[8]);
            return values;
        }
    }
}
