/*
 * Bridges Unity to a native Android location provider through static JNI calls. StartService
 * creates a persistent GameObject carrying this component and an en-US number format once, and
 * every call goes through the lazily built Provider object. Results come back as a colon-separated
 * string to GetLocationFromJava, which parses it and hands it to the callback stored by
 * GetLocation.
 */
using System;
using System.Globalization;
using UnityEngine;


namespace FusedLocation.Core {

    public class FusedLocationAPI : MonoBehaviour
    {
        #region Default

        private static AndroidJavaObject _provider;
        private static Action<FusedLocationResult> _callback;
        private static AndroidJavaClass _ajc;
        private static AndroidJavaObject _activity;
        private static NumberFormatInfo _numberFormat;
        private static bool _isInit;

        private static AndroidJavaObject Provider
        {
            get
            {
                // Built on first use; this also fills _activity, which the startService,
                // stopService and setPriority calls pass along.
                if (_provider == null)
                {
                    _ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    _activity = _ajc.GetStatic<AndroidJavaObject>("currentActivity");
                    _provider = new AndroidJavaObject("ru.symerio.fusedlocation.ProviderAPI");
                }
                return _provider;
            }
        }

        #endregion

        private static void CreateGO()
        {
            // Fixes '.' as the decimal separator so parsing does not depend on the device culture.
            _numberFormat = new CultureInfo("en-US").NumberFormat;

            var instance = new GameObject("FusedLocationAPI").AddComponent<FusedLocationAPI>();
            DontDestroyOnLoad(instance);
        }

        public static void StartService(int interval, int fastestInterval, string locationPermissionDenied, string permissionRequiredToast,
            string permissionRationaleLocation)
        {
            if (!_isInit)
            {
                CreateGO();
                _isInit = true;
            }

            Provider.CallStatic("startService", _activity, interval, fastestInterval, locationPermissionDenied,
                permissionRequiredToast, permissionRationaleLocation);
        }

        public static void StopService()
        {
            Provider.CallStatic("stopService", _activity);
        }

        public static void GetLocation(Action<FusedLocationResult> callback)
        {
            // Only one callback is kept; a later call replaces it.
            _callback = callback;
            Provider.CallStatic("getLocation");
        }

        public static void SetPriority(FusedLocationPriority priority)
        {
            Provider.CallStatic("setPriority", _activity, (int)priority);
        }

        public void GetLocationFromJava(string parameters)
        {
            Debug.Log(parameters);
            // Expects latitude:longitude:isError, e.g. "55.5:37.25:False" gives (55.5, 37.25,
            // false); a missing part throws IndexOutOfRangeException.
            var splitted = parameters.Split(':');
            _callback?.Invoke(new FusedLocationResult(double.Parse(splitted[0], _numberFormat), double.Parse(splitted[1], _numberFormat),
                bool.Parse(splitted[2])));
        }
    }
}
