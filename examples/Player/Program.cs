/*
 * Runs the game headless from typed lines. A background thread queues console input while the main
 * loop keeps advancing the engine. Each loop step runs one frame, then waits up to 15 ms for a
 * line and hands it to Command. Click, Input and Show find their targets by class name through
 * reflection. Frame and Wait share the clock and lastFrame, so every frame gets the real time
 * elapsed since the previous one.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace Player
{
    // Runs the game's frames at 60 per second and takes one typed line per touch:
    //   click <ButtonClass> <BtnType> [objectName] | input <Manager>.<field> <text>
    //   press|release <ButtonClass> <BtnType> (a held touch: OnPress true, then false)
    //   drag <ButtonClass> <BtnType> <dx> <dy> (a swipe on the button: OnDrag with that move)
    //   tilt <x> (the device's tilt, Input.acceleration.x)
    //   show <Manager> | wait <seconds> | quit
    // A list field's element is named <field>[i], e.g. MessageBoxUIManager.MesInputs[0].
    public static class Program
    {
        /// <summary>
        /// Shared by Frame and Wait; lastFrame starts at 0, so the first frame's step is the time
        /// since the program started.
        /// </summary>
        static Stopwatch clock = Stopwatch.StartNew();
        static double lastFrame;

        public static int Main()
        {
            Scene.Load();
            BlockingCollection<string> lines = new BlockingCollection<string>();
            // When input ends (ReadLine gives null), "quit" is queued so the loop returns; the
            // thread is a background thread so it does not keep the process alive after Main
            // returns.
            Thread reader = new Thread(() => { string line; while ((line = Console.ReadLine()) != null) lines.Add(line); lines.Add("quit"); });
            reader.IsBackground = true;
            reader.Start();
            while (true)
            {
                Frame();
                string line;
                // The 15 ms timeout paces the loop: frames keep running while no line arrives.
                if (!lines.TryTake(out line, 15))
                    continue;
                // The count of 3 keeps everything after the second word in words[2], inner spaces
                // included, e.g. "drag CarBtn Left 10 -5" gives ["drag", "CarBtn", "Left 10 -5"].
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    return 0;
                try
                {
                    // A missing word, a bad number or a failed reflection lookup throws; the
                    // message is printed and the loop carries on.
                    Command(words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("> " + line + ": " + e.Message);
                }
            }
        }

        public static void Frame()
        {
            double now = clock.Elapsed.TotalSeconds;
            // The step is clamped to at least 0.001 s, so two frames 0.0002 s apart still pass
            // 0.001 to the engine.
            EngineLoop.Frame((float)Math.Max(now - lastFrame, 0.001));
            lastFrame = now;
        }

        public static void Wait(double seconds)
        {
            // Frames keep running with 15 ms sleeps so game timers advance; lines typed meanwhile
            // wait in the queue.
            double end = clock.Elapsed.TotalSeconds + seconds;
            while (clock.Elapsed.TotalSeconds < end)
            {
                Frame();
                Thread.Sleep(15);
            }
        }

        public static void Command(string[] words)
        {
            switch (words[0])
            {
                case "wait":
                    Wait(double.Parse(words[1]));
                    break;
                case "click":
                    // words[2] is "BtnType [objectName]": the first piece is the enum value and
                    // the second, if present, the object's name; further pieces are ignored.
                    Click(words[1], words[2].Split(' ')[0], words[2].Contains(' ') ? words[2].Split(' ')[1] : null);
                    break;
                case "tilt":
                    // Only x is set; y and z become 0.
                    UnityEngine.Input.acceleration = new Vector3(float.Parse(words[1]), 0, 0);
                    break;
                case "press":
                case "release":
                    // The same lookup as click, but OnPress receives true for press and false for
                    // release.
                    Click(words[1], words[2], null, "OnPress", words[0] == "press");
                    break;
                case "drag":
                    string[] move = words[2].Split(' ');
                    Click(words[1], move[0], null, "OnDrag", new Vector2(float.Parse(move[1]), float.Parse(move[2])));
                    break;
                case "input":
                    string[] target = words[1].Split('.');
                    // With no third word the widget's text becomes empty.
                    Input(target[0], target[1], words.Length > 2 ? words[2] : "");
                    break;
                case "show":
                    Show(words[1]);
                    break;
                default:
                    Console.WriteLine("> unknown command " + words[0]);
                    break;
            }
        }

        // A button on the screen (active in the hierarchy) of that class whose Inspector enum has that
        // value; when there is none, nothing is touched. A class with no enum (the guide's scene
        // button) is found by its object name alone.
        public static void Click(string buttonClass, string btnType, string objectName, string message = "OnClick", object value = null)
        {
            Type type = GameType(buttonClass);
            FieldInfo field = null;
            // Walks up from the class to MonoBehaviour and takes the first public instance enum
            // field declared on the nearest class that has one.
            for (Type t = type; field == null && t != typeof(MonoBehaviour); t = t.BaseType)
                field = t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).FirstOrDefault(f => f.FieldType.IsEnum);
            // The enum value's name is compared case-sensitively with btnType; a null objectName
            // matches any name, and the first match wins.
            Component button = UnityEngine.Object.FindObjectsOfType(type).Cast<Component>()
                .FirstOrDefault(c => (field == null || field.GetValue(c).ToString() == btnType) && (objectName == null || c.name == objectName));
            if (button == null)
            {
                Console.WriteLine("> no button " + buttonClass + " " + btnType + (objectName == null ? "" : " " + objectName) + " on the screen");
                return;
            }
            // DontRequireReceiver means no error is raised when no component on the object handles
            // the message.
            button.gameObject.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }

        public static void Input(string manager, string fieldName, string text)
        {
            // "MesInputs[0]" splits into ["MesInputs", "0", ""], so index[1] is the element
            // number; a plain name gives one piece.
            string[] index = fieldName.Split('[', ']');
            object widget = GameType(manager).GetField(index[0]).GetValue(Manager(manager));
            if (index.Length > 1)
                widget = ((System.Collections.IList)widget)[int.Parse(index[1])];
            // Anything that is not a UIInput is cast to UILabel, and that cast throws for any
            // other type.
            if (widget is UIInput)
                ((UIInput)widget).value = text;
            else
                ((UILabel)widget).text = text;
        }

        public static void Show(string manager)
        {
            Component panel = Manager(manager);
            // Prints the UI state, whether the manager is open, each public GameObject field's
            // state and the text of the labels under it.
            Console.WriteLine("UIMain: " + UIMain.instance.CurPanelState + "; " + manager + (panel.gameObject.activeInHierarchy ? " open" : " closed"));
            foreach (FieldInfo field in panel.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
            {
                GameObject part = (GameObject)field.GetValue(panel);
                if (part != null)
                    Console.WriteLine("  part " + field.Name + (part.activeInHierarchy ? " open" : " closed"));
            }
            foreach (UILabel label in panel.GetComponentsInChildren<UILabel>())
                Console.WriteLine("  " + label.name + ": " + label.text);
        }

        static Component Manager(string manager)
        {
            // A manager registered in UIManagerDic with that class name wins; otherwise the first
            // object of that type is used, and First throws when there is none.
            return UIMain.instance.UIManagerDic.Values.Cast<Component>().FirstOrDefault(m => m.GetType().Name == manager)
                ?? (Component)UnityEngine.Object.FindObjectsOfType(GameType(manager)).First();
        }

        static Type GameType(string name)
        {
            // The name needs its namespace; it is looked up in the game's assembly first, then in
            // UILabel's.
            return typeof(GameMain).Assembly.GetType(name) ?? typeof(UILabel).Assembly.GetType(name);
        }
    }
}
