// Plays Unity's part for the demo scene.
using System;
using System.Globalization;
using System.Reflection;
using ru.symerio.fusedlocation;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Sets the position that ProviderAPI.getLocation reports; the invariant culture makes a
        // decimal point parse the same under any current culture.
        ProviderAPI.Position = (double.Parse(args[0], CultureInfo.InvariantCulture), double.Parse(args[1], CultureInfo.InvariantCulture));
        var label = new Text();
        var demo = new GameObject("Demo").AddComponent<Demo>();
        // _label is non-public, so reflection sets it to the label whose text is printed after
        // StartService.
        typeof(Demo).GetField("_label", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(demo, label);
        demo.StartService();
        Console.WriteLine(label.text);
        demo.StopService();
    }
}
