/*
 * Option and result types shared by the location API.
 */
namespace FusedLocation.Core {

    public enum FusedLocationPriority
    {
        /// <summary>
        /// The explicit numbers matter: SetPriority casts the value to int and sends it to the
        /// native side.
        /// </summary>
        PRIORITY_BALANCED_POWER_ACCURACY = 102,
        PRIORITY_HIGH_ACCURACY = 100,
        PRIORITY_LOW_POWER = 104,
        PRIORITY_NO_POWER = 105
    }

    public struct FusedLocationResult
    {
        public double Latitude;
        public double Longitude;
        public bool IsError;

        public FusedLocationResult(double latitude, double longitude, bool isError)
        {
            Latitude = latitude;
            Longitude = longitude;
            IsError = isError;
        }
    }
}
