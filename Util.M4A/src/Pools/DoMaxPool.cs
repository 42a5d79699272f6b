/*
 * Limits how many times an action may run for each Type key. The first Do for a type stores its
 * allowance, every later Do spends one unit until none remain, and Release lets the next Do start
 * again with a fresh count. A shared Default instance is created lazily, and the protected
 * constructor lets subclasses make their own pools.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Util.M4A.Diagnostics;

namespace Util.M4A.Pools
{
    internal class DoMaxPool
    {
        #region Static Fields
        private static DoMaxPool _defaultInstance;
        #endregion
        #region Fields
        /// <summary>
        /// Remaining allowance for each registered type.
        /// </summary>
        private readonly Dictionary<Type, int> _registeredTypes;
        #endregion

        #region Properties
        public static DoMaxPool Default
        {
            get
            {
                if (_defaultInstance == null)
                {
                    _defaultInstance = new DoMaxPool();
                }
                return _defaultInstance;
            }
        }

        public Type[] RegisteredTypes
        {
            // Sorted by namespace and name, so the order is stable.
            get { return _registeredTypes.Keys.OrderBy(t => $"{t.Namespace}.{t.Name}").ToArray(); }
        }
        #endregion

        #region Methods

        #region Protected
        protected DoMaxPool()
        {
            _registeredTypes = new Dictionary<Type, int>();
        }
        #endregion

        #region Public
        public bool Do(Type type, Action action, int max = 1)
        {
            if (type == null)
            {
                throw new ArgumentNullException(Member.GetName(() => type));
            }
            if (action == null)
            {
                throw new ArgumentNullException(Member.GetName(() => action));
            }
            if (max < 1)
            {
                var message = $"Parameter '{Member.GetName(() => max)}' must be at least 1.";
                throw new ArgumentOutOfRangeException(Member.GetName(() => max), max, message);
            }

            if (!_registeredTypes.ContainsKey(type))
            {
                // max is used only on first registration; later calls with another max leave the
                // count unchanged until the type is released.
                _registeredTypes.Add(type, max);
            }
            // With max 2, the first two calls run the action and return true, and the third
            // returns false.
            if (_registeredTypes[type] > 0)
            {
                // The count is spent before the action runs, so an action that throws still uses
                // up its slot.
                _registeredTypes[type]--;
                action();
                return true;
            }
            return false;
        }

        // ReSharper disable once UnusedTypeParameter
        public bool Do<T>(Action action, int max = 1)
        {
            return Do(typeof(T), action, max);
        }

        public bool Release(Type type)
        {
            // Returns false when the type was never registered.
            return _registeredTypes.Remove(type);
        }

        public bool Release<T>()
        {
            return Release(typeof(T));
        }

        public void ReleaseAll()
        {
            _registeredTypes.Clear();
        }
        #endregion

        #endregion
    }
}
