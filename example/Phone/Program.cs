// The phone's part of the start: what Android does for the app, and no more. It reads the app's
// manifest attributes, creates the [Application] and runs OnCreate, launches the MainLauncher
// activity, then prints the screen (view tree, toasts, dialogs) and passes typed actions on:
//   tap <id> [n]        tap the view with that id name (as in Resource.Id); n picks the n-th
//                       tab of a tab bar, item of a spinner or list, or row of a recycler view,
//                       else the n-th such view (from 0);
//                       an id of the screen's menu taps that menu item
//   type <id> <text>    put text into that field
//   back                the back key
//   gps <lat> <lng>     a GPS fix
//   map <lat> <lng>     tap the map on the screen at that position
//   wait <seconds>      let the app work, then print the screen
//   quit
// The app data folder is ./appdata (or the first argument).
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Widget;

namespace Phone
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0)
                AndroidHost.DataDir = args[0];
            var appAssembly = Assembly.Load("IXRIVAN");
            var appType = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var launcher = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

            AndroidHost.Start((Application)Activator.CreateInstance(appType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null));
            AndroidHost.Launch(launcher);
            Show(2);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                var wait = 1.0;
                try
                {
                    switch (parts[0])
                    {
                        case "quit":
                            return 0;
                        case "tap":
                            if (parts.Length > 2 && int.TryParse(parts[2], out var n))
                            {
                                if (!AndroidHost.Tap(parts[1] + "#" + (n + 1)))
                                    Console.WriteLine("! no view " + parts[1] + " " + n);
                            }
                            else if (!AndroidHost.Tap(parts[1]))
                                Console.WriteLine("! nothing to tap: " + parts[1]);
                            break;
                        case "type":
                            // A user types into the field that has the focus.
                            if (Find(parts[1]) is TextView field && field.RequestFocus())
                                field.Text = parts.Length > 2 ? parts[2] : "";
                            break;
                        case "back":
                            AndroidHost.Back();
                            break;
                        case "gps":
                            Android.Locations.LocationManager.SetFix(double.Parse(parts[1]), double.Parse(parts[2]));
                            break;
                        case "map":
                            if (AndroidHost.Roots().SelectMany(r => r.Flatten()).OfType<Org.Welvoza.UI.MapView>().FirstOrDefault(m => m.IsShown) is { } map)
                                map.PerformMapClick(Org.Welvoza.UI.ClickType.ClickTypeSingle, double.Parse(parts[2]), double.Parse(parts[1]));
                            else
                                Console.WriteLine("! no map");
                            break;
                        case "wait":
                            wait = double.Parse(parts[1]);
                            break;
                        default:
                            Console.WriteLine("? tap <id> | type <id> <text> | back | gps <lat> <lng> | map <lat> <lng> | wait <s> | quit");
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("! " + ex.Message);
                }
                Show(wait);
            }
            return 0;
        }

        static Android.Views.View Find(string id)
        {
            var view = AndroidHost.FindByIdName(id);
            if (view == null)
                Console.WriteLine("! no view " + id);
            return view;
        }

        static void Show(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            Console.WriteLine("----------------------------------------");
            Console.Write(AndroidHost.DumpScreen());
            foreach (var message in AndroidHost.TakeMessages())
                Console.WriteLine("» " + message);
            Console.WriteLine("----------------------------------------");
        }
    }
}
