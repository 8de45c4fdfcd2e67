// Stand-in for the plug-in's Android side and the phone: keeps what it is given, answers from Position.
using System.Globalization;
using com.unity3d.player;
using UnityEngine;

namespace ru.symerio.fusedlocation
{
    public class ProviderAPI
    {
        public static AndroidJavaObject Activity;
        public static int Interval, FastestInterval, Priority;
        public static bool IsStarted;
        public static (double Latitude, double Longitude)? Position;

        public static void startService(AndroidJavaObject activity, int interval, int fastestInterval,
            string locationPermissionDenied, string permissionRequiredToast, string permissionRationaleLocation)
        {
            (Activity, Interval, FastestInterval, IsStarted) = (activity, interval, fastestInterval, true);
        }

        public static void stopService(AndroidJavaObject activity) => (Activity, IsStarted) = (activity, false);

        public static void setPriority(AndroidJavaObject activity, int priority) => (Activity, Priority) = (activity, priority);

        public static void getLocation() => UnityPlayer.UnitySendMessage("FusedLocationAPI", "GetLocationFromJava",
            IsStarted && Position is var (latitude, longitude)
                ? string.Format(CultureInfo.InvariantCulture, "{0}:{1}:false", latitude, longitude)
                : "0:0:true");
    }
}
