// The start: does the engine's part. Builds the menu scene as the editor would, the race scene when the
// loading screen asks for a level, runs frames and reads one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Level the current race was built for; Tick rebuilds whenever Application.loadedLevelName
    /// differs. Both start null, so no race exists until a level is requested.
    /// </summary>
    static string level;

    public static void Main()
    {
        BuildMenu();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A failing command only prints its error; exceptions from script methods invoked by
            // reflection arrive wrapped, so the inner one's message is printed.
            try { Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
        }
    }

    public static void Run(params string[] words)
    {
        if (words.Length == 0) return;
        if (words[0] == "tick") Tick(words.Length > 1 ? int.Parse(words[1]) : 1);
        else if (words[0] == "show") Show();
        else if (words[0] == "set")
        {
            var name = words[1].Split('.');
            // Finds the type by simple name in the scripts' assembly, then its public field, and
            // parses the value to the field's type: "set UserPrefs.totalCoins 500" stores the int
            // 500.
            var field = typeof(UserPrefs).Assembly.GetTypes().First(t => t.Name == name[0]).GetField(name[1]);
            field.SetValue(null, Parse(words[2], field.FieldType));
        }
        else Send(words[0], words[1], words.Length > 2 ? words[2] : null);
    }

    /// <summary>
    /// Targets the first object of that name, active or not; a disabled collider on it makes the
    /// command do nothing.
    /// </summary>
    static void Send(string objectName, string message, string argument)
    {
        var target = GameObject.all.Find(g => g.name == objectName);
        var collider = target.GetComponent<Collider>();
        if (collider && !collider.enabled) return;
        object value = null;
        // The argument takes the type of the first one-parameter method of that name that it
        // parses into, e.g. "true" for OnPress(bool). If none parses, value stays null and
        // SendMessage reaches only parameterless methods.
        if (argument != null)
            foreach (var m in target.components.SelectMany(c => c.GetType().GetMethods(Component.Any)).Where(m => m.Name == message && m.GetParameters().Length == 1))
            {
                try { value = Parse(argument, m.GetParameters()[0].ParameterType); break; }
                catch (Exception) { }
            }
        target.SendMessage(message, value);
    }

    /// <summary>
    /// Component types give the Collider of the object named s, whatever component was asked for;
    /// enums parse by name; other engine types take comma-separated floats, so "1,0" gives new
    /// Vector2(1, 0); the rest go through Convert.
    /// </summary>
    static object Parse(string s, Type type)
    {
        if (typeof(Component).IsAssignableFrom(type)) return GameObject.all.Find(g => g.name == s).GetComponent<Collider>();
        if (type.IsEnum) return Enum.Parse(type, s);
        if (type.Namespace == "UnityEngine")
            return Activator.CreateInstance(type, s.Split(',').Select(f => (object)float.Parse(f, CultureInfo.InvariantCulture)).ToArray());
        return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
    }

    public static void Tick(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
        {
            // LoadLevelAsync sets the name at once, so a requested level replaces the scene before
            // this frame's calls.
            if (Application.loadedLevelName != level) BuildRace();
            // Start runs once per behaviour; behaviours added during this pass are not in the
            // snapshot and start next frame.
            foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; b.Call("Start"); }
            if (Time.timeScale > 0) Each("FixedUpdate");
            Each("Update");
            Each("LateUpdate");
            // Coroutines advance one step after LateUpdate; the list is copied since a step may
            // start another, and b is rechecked since a step may destroy it.
            foreach (var b in Behaviours())
                foreach (var routine in b.coroutines.ToArray())
                    if (b && !routine.MoveNext()) b.coroutines.Remove(routine);
        }
    }

    static MonoBehaviour[] Behaviours() =>
        GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToArray();

    static void Each(string message)
    {
        // Rechecked because an earlier call in the same pass may have destroyed or deactivated
        // this object.
        foreach (var b in Behaviours()) if (b && b.gameObject.activeInHierarchy) b.Call(message);
    }

    static void Show()
    {
        var music = GameObject.Find("SoundManager").GetComponent<AudioSource>();
        Console.WriteLine($"state {GameManager.Instance.GetCurrentGameState()} level {level} sound {AudioListener.volume} " +
                          $"music {music.volume}{(music.mute ? " muted" : "")} timeScale {Time.timeScale}");
        foreach (var g in GameObject.all.Where(g => g.activeInHierarchy))
        {
            var label = g.GetComponent<UILabel>();
            var sprite = g.GetComponent<UISprite>();
            var car = g.GetComponent<EVP.VehicleController>();
            if (label) Console.WriteLine($"{g.name}: {label.text}");
            if (sprite) Console.WriteLine($"{g.name}: {sprite.spriteName} {sprite.fillAmount:0.###}");
            if (car) Console.WriteLine($"{g.name}: throttle {car.throttleInput:0.###} brake {car.brakeInput:0.###} steer {car.steerInput:0.###} speed {car.speed:0.##} at {car.transform.position}");
        }
    }

    /// <summary>
    /// Of the screens, only the main menu and Settings end up active; menus are ordered main, level
    /// selection, loading, so SwitchNextMenu from the start opens level selection.
    /// </summary>
    public static void BuildMenu()
    {
        var sound = new GameObject("SoundManager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<SoundManager>();
        Object.DontDestroyOnLoad(sound);

        var levels = Screen<LevelSelectionMenuManager>("LevelSelection", s => s.panels = new GameObject[3]);
        for (int p = 0; p < 3; p++)
        {
            levels.panels[p] = Child("Panel" + (p + 1), levels.transform);
            // Panel p holds levels p*8+1 to p*8+8: for p = 1, buttons "9" to "16" with lock
            // sprites "lock9" to "lock16".
            for (int n = p * 8 + 1; n <= p * 8 + 8; n++)
            {
                var button = Child(n.ToString(), levels.panels[p].transform);
                button.tag = "btnLevel";
                button.AddComponent<BoxCollider>();
                button.AddComponent<LevelSelectionMenuListnerNew>().lockedSprite = (GameObject)Part("lock" + n, typeof(GameObject), button.transform);
            }
        }
        var menus = new GameObject("MenuManager").AddComponent<MenuManager>();
        menus.menus = new[] { new GameObject("MainMenu"), levels.gameObject, Screen<LoadingMenuEventListner>("Loading", null).gameObject };
        menus.menus[0].AddComponent<UISprite>().spriteName = "main-menu";

        var settings = Screen<LevelSettingsMenuEventListner>("Settings", null);
        settings.soundBtn.AddComponent<UIPlaySound>();
        settings.gameObject.SetActive(true);
    }

    /// <summary>
    /// Destroys every root not kept by DontDestroyOnLoad, children with it, so the menu goes and
    /// SoundManager stays; the list is copied because Destroy removes from it.
    /// </summary>
    static void BuildRace()
    {
        level = Application.loadedLevelName;
        foreach (var g in GameObject.all.ToArray()) if (g.transform.parent == null && !g.dontDestroyOnLoad) Object.Destroy(g);

        var cars = new[] { Car("Car"), Car("Car2") };
        cars[1].gameObject.SetActive(false);
        var vm = new GameObject("VehicleManager").AddComponent<EVP.VehicleManager>();
        vm.vehicles = cars;
        var camera = new GameObject("MainCamera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<MotionBlur>().enabled = false;

        // Wired before Screen fills the remaining null fields, so the HUD keeps the real car and
        // manager rather than blank parts.
        var hud = Screen<HUDMenuEventListner>("HUD", h => { h.target = cars[0]; h.isTargetAssigned = true; h.vm = vm; });
        foreach (var part in hud.TutorialLabels.Select(l => l.gameObject).Concat(new[] { hud.ShowTutorialButtons, hud.CloseTutorialButton }))
            part.transform.parent = hud.TutorialContainer.transform;
        // The HUD is still inactive, so these calls only clear activeSelf and send no OnDisable.
        foreach (var hidden in new[] { hud.TutorialContainer.gameObject, hud.TutorialLabels[1].gameObject, hud.TutorialLabels[2].gameObject, hud.CloseTutorialButton, hud.btnRwdDrive })
            hidden.SetActive(false);
        hud.gameObject.SetActive(true);

        // A command such as "Loop OnTriggerEnter Car" reaches a zone: Parse gives the car's
        // BoxCollider, and the handler sets trickString to "Loop +100" and messages the HUD with
        // 100.
        foreach (var (trick, score) in new[] { ("Loop", 100), ("Basket", 200), ("Circle", 300) })
        {
            var zone = new GameObject(trick);
            zone.AddComponent<BoxCollider>();
            var handler = zone.AddComponent<TricksHandler>();
            handler.trickName = trick;
            handler.score = score;
        }
    }

    static EVP.VehicleController Car(string name)
    {
        var car = new GameObject(name);
        foreach (var type in new[] { typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(EVP.VehicleAudio), typeof(WheelControllerGenericNew) })
            car.AddComponent(type);
        return car.AddComponent<EVP.VehicleController>();
    }

    // A screen built inactive, its public fields wired to new child objects (blank sprites and labels),
    // so that Awake and OnEnable see them wired, as in a scene.
    static T Screen<T>(string name, Action<T> wire) where T : MonoBehaviour
    {
        var screen = new GameObject(name);
        screen.SetActive(false);
        var script = screen.AddComponent<T>();
        wire?.Invoke(script);
        // Only public fields still null are filled, so the wire callback's values stay; types
        // other than GameObject, Component or arrays of them are skipped.
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            bool isArray = field.FieldType.IsArray;
            var type = isArray ? field.FieldType.GetElementType() : field.FieldType;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
            if (isArray)
            {
                // Arrays get three parts named field plus index, e.g. TutorialLabels0 to
                // TutorialLabels2.
                var array = Array.CreateInstance(type, 3);
                for (int i = 0; i < 3; i++) array.SetValue(Part(field.Name + i, type, screen.transform), i);
                field.SetValue(script, array);
            }
            else field.SetValue(script, Part(field.Name, type, screen.transform));
        }
        return script;
    }

    /// <summary>
    /// A GameObject request gets a child carrying a UISprite named like it and returns the child;
    /// otherwise the new component is returned, a UISprite again taking the name.
    /// </summary>
    static object Part(string name, Type type, Transform parent)
    {
        var part = Child(name, parent);
        var component = part.AddComponent(type == typeof(GameObject) ? typeof(UISprite) : type);
        if (component is UISprite sprite) sprite.spriteName = name;
        return type == typeof(GameObject) ? part : component;
    }

    static GameObject Child(string name, Transform parent)
    {
        var child = new GameObject(name);
        child.transform.parent = parent;
        return child;
    }
}
