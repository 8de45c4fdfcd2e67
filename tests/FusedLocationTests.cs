/*
 * Tests FusedLocationAPI against the ProviderAPI and UnityPlayer classes from the stubs folder.
 * Each test sets static state on ProviderAPI and calls FusedLocationAPI. It then checks what
 * reached ProviderAPI's fields or the result callback. Those fields are static and persist between
 * tests, so each test that reads a fix sets Position and starts the service itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using com.unity3d.player;
using FusedLocation.Core;
using ru.symerio.fusedlocation;
using Xunit;

public class FusedLocationTests
{
    private static List<FusedLocationResult> GetLocation()
    {
        var results = new List<FusedLocationResult>();
        // The results are read as soon as this returns, so the test relies on ProviderAPI
        // answering through UnitySendMessage inside the call.
        FusedLocationAPI.GetLocation(results.Add);
        return results;
    }

    [Fact]
    public void StartServiceHandsActivityAndIntervals()
    {
        FusedLocationAPI.StartService(3000, 1500, "denied", "toast", "rationale");
        Assert.Equal((UnityPlayer.currentActivity, 3000, 1500), (ProviderAPI.Activity, ProviderAPI.Interval, ProviderAPI.FastestInterval));
    }

    [Fact]
    public void SetPriorityHandsItsNumber()
    {
        FusedLocationAPI.SetPriority(FusedLocationPriority.PRIORITY_BALANCED_POWER_ACCURACY);
        Assert.Equal(102, ProviderAPI.Priority);
    }

    [Fact]
    public void FixReachesCallbackWhileCultureWritesDecimalComma()
    {
        var culture = CultureInfo.CurrentCulture;
        // Under ru-RU the decimal separator is a comma, so parsing "-33.8688:151.2093:false" with
        // the current culture would misread the coordinates.
        CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
        ProviderAPI.Position = (-33.8688, 151.2093);
        FusedLocationAPI.StartService(2000, 1000, "", "", "");
        var results = GetLocation();
        // Restored before asserting, so a failed assertion does not leave ru-RU set for later
        // tests.
        CultureInfo.CurrentCulture = culture;
        Assert.Equal(new[] { new FusedLocationResult(-33.8688, 151.2093, false) }, results);
    }

    [Fact]
    public void StoppedServiceAnswersError()
    {
        ProviderAPI.Position = (1, 2);
        FusedLocationAPI.StartService(2000, 1000, "", "", "");
        // With IsStarted false, ProviderAPI answers "0:0:true", which must come back as the error
        // result (0, 0, true).
        FusedLocationAPI.StopService();
        Assert.Same(UnityPlayer.currentActivity, ProviderAPI.Activity);
        Assert.Equal(new[] { new FusedLocationResult(0, 0, true) }, GetLocation());
    }

    [Fact]
    public void DemoStartShowsResultOnLabelAndStopStops()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(new[] { "55.7558", "37.6173" });
        Assert.EndsWith("Result: False (55.7558, 37.6173)\n", output.ToString());
        Assert.False(ProviderAPI.IsStarted);
    }
}
