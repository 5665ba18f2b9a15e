using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: holds the scene list that the scene files would hold, builds a scene's
/// scripts with a fresh UI object for each of their UI fields, presses buttons and shows the
/// screen.
/// </summary>
public class Host
{
    static readonly string[] BattleHidden = { "WinUI", "loseUI", "AlertBox", "fireattack", "iceattack", "thunderattack" };

    // Each scene's scripts, and the objects that start hidden in it.
    static readonly Dictionary<string, (Type[] scripts, string[] hidden)> Scenes = new()
    {
        ["Title"] = (new[] { typeof(Scene) }, new string[0]),
        ["Intro"] = (new[] { typeof(Intro) }, new[] { "Scene2", "Scene3", "Skip" }),
        ["Main"] = (new[] { typeof(MainText), typeof(MainUnit), typeof(MainButton), typeof(Scene) }, new[]
        {
            "AlertBox", "AlertBoxChoice", "FeedMenu", "Busy", "Stage02BT", "Stage03BT", "Stage04BT", "Stage05BT",
            "YesAssemble", "YesStage", "YesStage2", "YesStage3", "YesStage4", "YesStage5",
            "SelectBT", "SelectBT2", "SelectBT3", "SelectBT4", "SelectBT5", "NoneElem", "FireElem", "IceElem", "ThunderElem",
        }),
        ["Combat"] = (new[] { typeof(Combat) }, BattleHidden),
        ["Combat2"] = (new[] { typeof(Combat2) }, BattleHidden),
        ["Combat3"] = (new[] { typeof(Combat3) }, BattleHidden),
        ["Combat4"] = (new[] { typeof(Combat4) }, BattleHidden),
        ["Combat5"] = (new[] { typeof(Combat5) }, BattleHidden),
        ["GameOver"] = (new[] { typeof(Scene) }, new string[0]),
        ["ClearGame"] = (new[] { typeof(Scene) }, new string[0]),
    };

    // The object that holds each handler's button, where the scripts show and hide it: a hidden
    // button cannot be pressed.
    static readonly Dictionary<string, string> Buttons = new()
    {
        ["Continue"] = "Skip",
        ["Feeding_Check"] = "FeedBT", ["Assemble_Check"] = "AssembleBT", ["Assemble_Select"] = "YesAssemble",
        ["NormalBanana_Feed"] = "FeedMenu", ["FireBanana_Feed"] = "FeedMenu", ["IceBanana_Feed"] = "FeedMenu", ["ThunderBanana_Feed"] = "FeedMenu",
        ["Skip_Day"] = "SkipDayBT",
        ["Stage_Select2"] = "Stage02BT", ["Stage_Select3"] = "Stage03BT", ["Stage_Select4"] = "Stage04BT", ["Stage_Select5"] = "Stage05BT",
        ["Yes_Stage"] = "YesStage", ["Yes_Stage2"] = "YesStage2", ["Yes_Stage3"] = "YesStage3", ["Yes_Stage4"] = "YesStage4", ["Yes_Stage5"] = "YesStage5",
        ["Select_Stage"] = "SelectBT", ["Select_Stage02"] = "SelectBT2", ["Select_Stage03"] = "SelectBT3", ["Select_Stage04"] = "SelectBT4", ["Select_Stage05"] = "SelectBT5",
        ["AttackBT"] = "ATKBT", ["SP_AttackBT"] = "SPATKBT", ["Clear_Stage"] = "WinUI", ["Lose_Stage"] = "loseUI",
    };

    readonly List<MonoBehaviour> scripts = new();
    readonly List<(string name, Component ui)> objects = new();

    public string SceneName { get; private set; }

    public bool Running => !Application.quitting;

    /// <summary>Starts the program: the save is read again and Title opens.</summary>
    public Host()
    {
        PlayerLoop.Boot();
        SceneManager.LoadScene("Title");
        Settle();
    }

    /// <summary>
    /// Presses the button of the named handler, then runs frames until no coroutine waits.
    /// Returns null, or a one-line answer where no such button can be pressed.
    /// </summary>
    public string Press(string handler)
    {
        var (script, method) = scripts.Select(s => (s, Handler(s, handler))).FirstOrDefault(pair => pair.Item2 != null);
        if (method == null)
            return "No button here calls \"" + handler + "\".";
        string button = Buttons.GetValueOrDefault(handler);
        if (objects.Any(o => o.name == button && !o.ui.gameObject.activeSelf))
            return "The " + button + " button is hidden now.";
        try
        {
            method.Invoke(script, null);
        }
        catch (TargetInvocationException e)
        {
            PlayerLoop.Log(e.InnerException);
        }
        Settle();
        return null;
    }

    public string Text(string name) => Find<Text>(name).text;

    public Slider Slider(string name) => Find<Slider>(name);

    public bool Shown(string name) => Find<Component>(name).gameObject.activeSelf;

    /// <summary>
    /// The scene's name, its texts and sliders, the images and buttons shown, and the sounds,
    /// animations and errors since the last look.
    /// </summary>
    public string Screen()
    {
        var lines = new List<string> { "== " + SceneName + " ==" };
        foreach (var (name, ui) in objects)
        {
            if (ui is Text text)
                lines.Add(name + ": " + text.text.Replace("\n", "\n    "));
            else if (ui is Slider slider)
                lines.Add(name + ": " + slider.value + "/" + slider.maxValue);
        }
        lines.Add("Shown: " + string.Join(", ", objects.Where(o => (o.ui is Image || o.ui is Button) && o.ui.gameObject.activeSelf).Select(o => o.name)));
        var played = new List<string>();
        foreach (var (name, ui) in objects)
        {
            if (ui is AudioSource audio)
            {
                played.AddRange(Enumerable.Repeat(name, audio.plays));
                audio.plays = 0;
            }
            else if (ui is Animator animator)
            {
                played.AddRange(animator.played.Select(state => name + " " + state));
                animator.played.Clear();
            }
        }
        if (played.Count > 0)
            lines.Add("Played: " + string.Join(", ", played));
        lines.AddRange(PlayerLoop.errors.Select(error => "Error: " + error));
        PlayerLoop.errors.Clear();
        return string.Join("\n", lines);
    }

    static MethodInfo Handler(MonoBehaviour script, string name) =>
        script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes);

    T Find<T>(string name) where T : Component => objects.Where(o => o.name == name).Select(o => o.ui).OfType<T>().First();

    // Runs frames until no coroutine waits and a last frame has shown the state it left.
    void Settle()
    {
        for (int quiet = 0; quiet < 2;)
        {
            string next = PlayerLoop.Frame();
            if (next != null)
                Build(next);
            quiet = next != null || PlayerLoop.Waiting ? 0 : quiet + 1;
        }
    }

    // Creates the scene's scripts, a UI object for each UI field, and joins the scripts that
    // refer to one another.
    void Build(string name)
    {
        SceneName = name;
        scripts.Clear();
        objects.Clear();
        var (types, hidden) = Scenes[name];
        foreach (Type type in types)
            scripts.Add((MonoBehaviour)Activator.CreateInstance(type));
        foreach (MonoBehaviour script in scripts)
        {
            foreach (FieldInfo field in script.GetType().GetFields())
            {
                if (typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(script, scripts.First(field.FieldType.IsInstanceOfType));
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    var ui = (Component)Activator.CreateInstance(field.FieldType);
                    ui.gameObject.SetActive(!hidden.Contains(field.Name));
                    field.SetValue(script, ui);
                    objects.Add((field.Name, ui));
                }
            }
            PlayerLoop.Add(script);
        }
    }
}
