/*
 * Demo component whose public methods start and stop the native fused location service; each
 * received result is logged with the frame time and shown in a UI text.
 */
using FusedLocation.Core;
using UnityEngine;
using UnityEngine.UI;


public class Demo : MonoBehaviour
{
    [SerializeField] private Text _label;

    public void StartService()
    {
        FusedLocationAPI.StartService(2000, 1000, "Location permission denied", "Permission required toast",
            "Permission rationale location");
        // Registers OnReceiveLocation as the single result callback, replacing any earlier one.
        FusedLocationAPI.GetLocation(OnReceiveLocation);
        FusedLocationAPI.SetPriority(FusedLocationPriority.PRIORITY_LOW_POWER);
    }

    public void StopService()
    {
        FusedLocationAPI.StopService();
    }

    private void OnReceiveLocation(FusedLocationResult result)
    {
        Debug.Log("[" + Time.time + "] Result: " + result.Latitude + "," + result.Longitude + "," + result.IsError);
        _label.text = "Result: " + result.IsError + " (" + result.Latitude + ", " + result.Longitude + ")";
    }
}
