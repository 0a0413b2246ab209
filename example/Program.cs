// The start: builds the three scenes as the Unity scenes hold them and runs frames on commands (README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GARTADOR.Game;
using GARTADOR.Game.StateMachine.GameStart;
using GARTADOR.Game.StateMachine.Home;
using GARTADOR.Game.StateMachine.Init;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace GARTADOR.Example
{
    public static class Program
    {
        /// <summary>
        /// Seconds per Engine.Frame call here: wait 1 runs Math.Round(1 / 0.02) = 50 frames, and a
        /// drag takes 12 frames.
        /// </summary>
        public const float FrameLength = 0.02f;

        public static void Main()
        {
            Start();
            string line;
            // Stops once Application.isPlaying is false, as after Application.Quit, or when input
            // ends and ReadLine returns null.
            while (Application.isPlaying && (line = Console.ReadLine()) != null)
            {
                Run(line);
            }
        }

        public static void Start() => Engine.Start(Init, Home, GameStart);

        public static void Run(string command)
        {
            // Splits at the first space only, so an argument such as a button name or typed text
            // keeps its inner spaces.
            var words = command.Split(' ', 2);
            var argument = words.Length > 1 ? words[1] : "";
            // Each word becomes a float in the invariant culture, and a word that does not parse
            // gives 0: drag 1 2 x 4 moves from (1, 2) to (0, 4).
            var n = argument.Split(' ').Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0).ToArray();
            switch (words[0])
            {
                case "wait":
                    // Rounds the seconds to whole frames and stops early if the game quits; wait
                    // alone runs none.
                    for (var i = 0; i < Math.Round(n[0] / FrameLength) && Application.isPlaying; i++)
                    {
                        Engine.Frame(FrameLength);
                    }
                    break;
                case "click":
                    // A click is a drag of length zero: eleven frames at one point, then release.
                    Drag(n[0], n[1], n[0], n[1]);
                    break;
                case "drag":
                    Drag(n[0], n[1], n[2], n[3]);
                    break;
                case "press":
                    // Invokes the first active button whose name equals the whole argument; an
                    // inactive or unknown name does nothing.
                    Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == argument)?.onClick.Invoke();
                    break;
                case "type":
                    // Sets the text of the first active InputField; with none active, nothing
                    // happens.
                    Object.FindObjectOfType<InputField>()?.text = argument;
                    break;
                case "show":
                    // Lists active objects only, so anything under an inactive parent is left out.
                    Object.FindObjectsOfType<GameObject>().ToList().ForEach(Show);
                    break;
                default:
                    Console.WriteLine("Unknown command: " + command);
                    break;
            }
        }

        // Press at the first point, move to the second over ten frames and release there.
        static void Drag(float x1, float y1, float x2, float y2)
        {
            Input.mouseButtonDown = true;
            for (var i = 0; i <= 10; i++)
            {
                // Step i lies i tenths of the way: drag 0 0 10 0 visits x = 0, 1, ... 10, one
                // frame each.
                Input.mousePosition = new Vector3(x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, 0);
                Engine.Frame(FrameLength);
            }
            Input.mouseButtonUp = true;
            Engine.Frame(FrameLength);
        }

        /// <summary>
        /// Joins the parts that apply, dropping empty ones: a slider at (0, 4.5) holding 0.25
        /// prints TimeBar (0, 4.5) value 0.25.
        /// </summary>
        static void Show(GameObject o)
        {
            var text = o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text;
            Console.WriteLine(string.Join(" ", new[] { o.name, $"({o.transform.position.x:0.##}, {o.transform.position.y:0.##})",
                text == null ? "" : $"\"{text}\"",
                o.GetComponent<Slider>() is Slider slider ? $"value {slider.value:0.###}" : "",
                o.GetComponent<SpriteRenderer>()?.sprite is Sprite sprite ? "sprite " + sprite.name : "",
                o.GetComponent<Image>() is Image image ? "colour " + image.color : "" }.Where(s => s != "")));
        }

        /// <summary>
        /// Parent is set before local position, so the offset is relative to the parent; with T =
        /// Transform, the new Transform replaces the object's own.
        /// </summary>
        static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0, bool active = true) where T : Component
        {
            var component = new GameObject(name).AddComponent<T>();
            component.transform.parent = parent;
            component.transform.localPosition = new Vector3(x, y, 0);
            component.gameObject.SetActive(active);
            return component;
        }

        /// <summary>
        /// Returns the GameObject, the type the mute arrays hold.
        /// </summary>
        static GameObject Button(string name, Action onClick, Transform parent = null)
        {
            var button = Add<Button>(name, parent);
            button.onClick.AddListener(onClick);
            return button.gameObject;
        }

        /// <summary>
        /// Home and GameStart both call this, so each gets its own camera and a cloud starting at
        /// (-12, 3).
        /// </summary>
        static void Background()
        {
            Add<Camera>("Main Camera");
            var cloud = Add<MoveBackground>("Cloud", null, -12, 3);
            cloud.speedmin = 1;
            cloud.speedMax = 2;
            cloud.renderer = cloud.gameObject.AddComponent<SpriteRenderer>();
        }

        static void Init()
        {
            Add<Camera>("Main Camera");
            Add<GARTADORPlayground>("Playground");
            Add<InitViewController>("Init");
        }

        static void Home()
        {
            Background();
            var view = Add<HomeViewController>("Home");
            // startGame is not public, so reflection sets it; if the field is renamed, GetField
            // returns null and SetValue throws.
            typeof(HomeViewController).GetField("startGame", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(view, Add<Button>("Start"));
            view.unmuted = new[] { Button("Mute", () => view.Mute(true)) };
            view.muted = new[] { Button("Unmute", () => view.Mute(false)) };
            Button("Quit", view.Quit);
        }

        static void GameStart()
        {
            Background();
            var view = Add<GameStartViewController>("GameStart");
            var belt = Add<Belt>("Belt");
            belt.cogs = new[] { Add<Transform>("Cog", belt.transform, -7, -5), Add<Transform>("Cog", belt.transform, 7, -5) };
            belt.top = view.belt = Add<Transform>("Top", belt.transform);
            view.itemT = belt.gameObject.AddComponent<AudioSource>();
            // Loads a prefab, which is not in the scene until instantiated.
            view.itembeam = Resources.Load<GameObject>("Prefabs/ItemBeam");
            view.alien = Add<Transform>("Alien", null, 0, 1);
            view.alienT = view.alien.gameObject.AddComponent<AudioSource>();
            view.buble = Add<SpeechBubble>("Bubble", null, 4, 3);
            view.buble.One = Add<SpriteRenderer>("Icon", view.buble.transform, -1);
            view.buble.Two = Add<SpriteRenderer>("Icon", view.buble.transform);
            view.buble.Tree = Add<SpriteRenderer>("Icon", view.buble.transform, 1);
            view.buble.source = view.buble.gameObject.AddComponent<AudioSource>();
            view.bubble = view.buble.gameObject.AddComponent<BoxCollider2D>();
            // A 3 by 2 box: points within 1.5 units across and 1 unit up or down of the bubble's
            // position count as inside.
            view.bubble.size = new Vector2(3, 2);
            view.angerIcons = new[] { Resources.Load<Sprite>("Icons/Angry"), Resources.Load<Sprite>("Icons/Furious") };
            view.timeBar = Add<Slider>("TimeBar", null, 0, 4.5f);
            view.timerAnimator = view.timeBar.gameObject.AddComponent<Animator>();
            view.unmuted = new[] { Button("Mute", () => view.Mute(true)) };
            view.muted = new[] { Button("Unmute", () => view.Mute(false)) };
            Button("Quit", view.Quit);
            Button("Translator", () => view.Dictionary(true));
            // Created inactive, so its CloseTranslator child is out of reach of press and show
            // until the view is activated.
            view.dictionaryView = Add<Transform>("TranslatorView", null, 0, 0, false).gameObject;
            Button("CloseTranslator", () => view.Dictionary(false), view.dictionaryView.transform);
            // Results starts inactive, hiding Correct, Wrong, PlayAgain and the name fields the
            // same way.
            var results = Add<Transform>("Results", null, 0, 0, false);
            view.setName = results.gameObject;
            view.correct = Add<Text>("Correct", results);
            view.wrong = Add<Text>("Wrong", results);
            view.dictionary = Add<Text>("TranslatorTime", results);
            view.Score = Add<Text>("OverallScore", results);
            Button("PlayAgain", view.Reload, results);
            view.nameFieldHolder = Add<Transform>("NameFieldHolder", results, 0, 0, false).gameObject;
            view.nameField = Add<InputField>("Name", view.nameFieldHolder.transform);
            view.nameField.image = view.nameField.gameObject.AddComponent<Image>();
            Button("SetName", view.SetName, view.nameFieldHolder.transform);
            view.noNameFieldHolder = Add<Transform>("NoNameFieldHolder", results, 0, 0, false).gameObject;
            // Leaderboard starts inactive inside an inactive holder, so both must be activated for
            // it to be found.
            view.led = Add<Transform>("Leaderboard", view.noNameFieldHolder.transform, 0, 0, false).gameObject;
            view.leaderboardview = Add<RectTransform>("Content", view.led.transform);
            view.entry = Resources.Load<GameObject>("Prefabs/Entry");
        }
    }
}
