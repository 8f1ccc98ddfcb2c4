// Stand-in for the Unity player (the host program): sets the data paths, builds the start scene's objects and runs frames.
using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    public static class Program
    {
        // Player [--data <persistent folder>] [--frames N]
        public static int Main(string[] args)
        {
            string data = null;
            int frames = 0;
            // Arguments are read as flag and value pairs, so a trailing flag without a value is
            // skipped, and an unknown flag ends the program with exit code 2 before anything is
            // set up.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--frames": frames = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine("usage: Player [--data <folder>] [--frames N]"); return 2;
                }
            }
            string shipped = FindShippedData();
            // The persistent folder comes from --data if given, else from the found Player/Data
            // folder, else from Data under the current directory, and is made absolute and created
            // if missing.
            data = Path.GetFullPath(data ?? shipped ?? "Data");
            Directory.CreateDirectory(data);
            // Without a found Player/Data folder, packaged and persistent data share one folder.
            string packaged = shipped ?? data;

            try
            {
                // These paths are set before any scene object is created.
                Application.dataPath = packaged;
                Application.persistentDataPath = data;
                Application.streamingAssetsPath = Path.Combine(packaged, "StreamingAssets");
                Resources.RootPath = Path.Combine(packaged, "Resources");
                Debug.Log("Player: persistentDataPath " + data + ", packaged data " + packaged);

                LoadStartScene();
                // Cancelling the Ctrl+C event keeps the process alive, so the loop ends through
                // the quit flag and Main returns the quit exit code.
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; Application.Quit(); };

                Stopwatch clock = Stopwatch.StartNew();
                double last = 0;
                while (!EngineLoop.HasQuit)
                {
                    // With a frame limit of 3, quit is requested once FrameCount reaches 2; the
                    // frame below still runs because the loop condition is only checked on the
                    // next pass, and a limit of 0 or less means no limit.
                    if (frames > 0 && EngineLoop.FrameCount + 1 >= frames)
                        Application.Quit();
                    int fps = Application.targetFrameRate > 0 ? Application.targetFrameRate : 30;
                    // At 30 fps the interval is about 0.0333 s, so with the last frame at 1.000 s
                    // and the clock at 1.010 s the wait is about 0.0233 s; a late frame gets no
                    // sleep.
                    double wait = last + 1.0 / fps - clock.Elapsed.TotalSeconds;
                    if (wait > 0)
                        Thread.Sleep(TimeSpan.FromSeconds(wait));
                    double now = clock.Elapsed.TotalSeconds;
                    // The delta covers the time since the previous frame, sleep included; the
                    // first frame measures from the stopwatch start.
                    EngineLoop.RunFrame((float)(now - last));
                    last = now;
                }
                Debug.Log("Player: quit after " + EngineLoop.FrameCount + " frames");
                return Application.QuitExitCode;
            }
            catch (Exception e)
            {
                // Failures in scene setup or in any frame end the program with exit code 1.
                Console.Error.WriteLine("Player: unhandled exception: " + e);
                return 1;
            }
        }

        // Player/Data of the repo, looked up from the executable's folder, then from the current directory.
        static string FindShippedData()
        {
            // Each start folder is walked up to its root, the executable's folder first.
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "Player", "Data");
                    // Player/Data is accepted only next to Player/Player.csproj.
                    if (File.Exists(Path.Combine(d.FullName, "Player", "Player.csproj")) && Directory.Exists(p))
                        return p;
                }
            }
            return null;
        }

        // What the start scene holds: the launcher canvas (CanvasScaler, Background, LauncherWindow with its
        // texts and slider, the hidden ConfirmPopWindow), then the launcher object with LauncherStart and the SDK receiver.
        static void LoadStartScene()
        {
            var canvas = new GameObject("UILauncherCanvas", typeof(RectTransform), typeof(Canvas), typeof(CanvasScaler));
            ((RectTransform)canvas.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
            // The canvas is sized to the screen while its scaler is given a 1280 by 720 reference
            // resolution.
            canvas.GetComponent<CanvasScaler>().referenceResolution = new Vector2(1280f, 720f);

            var background = Child(canvas, "Background", typeof(Image));
            ((RectTransform)background.transform).sizeDelta = new Vector2(1280f, 720f);
            background.AddComponent<calrivio.UIFullScreenWidgetFitter>();

            var window = Child(canvas, "LauncherWindow");
            var group = Child(window, "ProgressGroup");
            var launcherWindow = window.AddComponent<calrivioLauncherWindow>();
            launcherWindow.StepDesc = Child(window, "ProgressDesc", typeof(Text)).GetComponent<Text>();
            launcherWindow.ProgresSlider = Child(group, "Slider", typeof(Slider)).GetComponent<Slider>();
            launcherWindow.ProgresDesc = Child(group, "Text", typeof(Text)).GetComponent<Text>();

            var confirm = Child(canvas, "ConfirmPopWindow");
            // The popup starts inactive.
            confirm.SetActive(false);
            var popup = confirm.AddComponent<UIWindowBehaviour>();
            // Each element's Name matches the name of the child object that holds its control.
            popup.Labels = new[] { new UIWindowBehaviour.TextElement { Name = "m_ContentTxt", Control = Child(confirm, "m_ContentTxt", typeof(Text)).GetComponent<Text>() } };
            popup.Buttons = new[]
            {
                new UIWindowBehaviour.ButtonElement { Name = "m_ConfirmBtn", Control = Child(confirm, "m_ConfirmBtn", typeof(Button)).GetComponent<Button>() },
                new UIWindowBehaviour.ButtonElement { Name = "m_CancelBtn", Control = Child(confirm, "m_CancelBtn", typeof(Button)).GetComponent<Button>() },
            };

            new GameObject("Launcher").AddComponent<LauncherStart>();

            // the receiver of the SDKs' UnitySendMessage("MainObject", ...) answers, kept across scene loads
            var receiver = new GameObject("MainObject");
            // The type is looked up by name in LauncherStart's assembly, and a missing type
            // throws, which the catch in Main turns into exit code 1.
            receiver.AddComponent(typeof(LauncherStart).Assembly.GetType("calrivio.PlatformSdkCallback", true));
            UnityEngine.Object.DontDestroyOnLoad(receiver);
        }

        /// <summary>
        /// Every child gets a RectTransform and is parented without keeping world position, so its
        /// local layout values stay as set.
        /// </summary>
        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            foreach (Type t in components)
                go.AddComponent(t);
            return go;
        }
    }
}
