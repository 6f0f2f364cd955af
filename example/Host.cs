// The host's part, in place of the Unity engine and its editor: builds the four scenes in code out of
// the stand-ins in stubs/, joins each button to the script method that the scene calls, runs one
// frame after each typed command and prints what the screen shows. The art is left out.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Bolt;
using Ludiq;
using Ludiq.Bolt.Generated;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// The startup hint, and also the reply to any line that matches no case, including an empty
    /// line or a known word with the wrong number of arguments.
    /// </summary>
    const string Usage = "commands: click NAME | toggle GROUP NAME | drag DX DY | scroll Z | animend";

    /// <summary>Where the avatar's animation event "animationEndEvent" goes in the current scene.</summary>
    static Action animationEnd;

    public static void Main()
    {
        Console.WriteLine(Start());
        Console.WriteLine(Usage);
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Command(line));
    }

    /// <summary>Loads the main menu and returns its first screen.</summary>
    public static string Start()
    {
        // An index in this array is a scene number: LoadScene and the menu buttons' StartScene
        // arguments pick from it, and Screen prints it in the header.
        Engine.scenes = new Action[] { MainMenu, FormsViewer, () => SequenceEditor(false), () => SequenceEditor(true) };
        // Only records the pending index. When Start is called again, the next frame still runs
        // the previous scene once before replacing it.
        SceneManager.LoadScene(0);
        return Frame();
    }

    /// <summary>Takes one typed command, runs a frame and returns the screen.</summary>
    public static string Command(string line)
    {
        // RemoveEmptyEntries lets repeated spaces pass; an empty line gives no words, so
        // FirstOrDefault is null and the switch falls to default.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case "click" when words.Length == 2:
                // Find takes the first active object with the name, in creation order, so a button
                // under an inactive panel can't be clicked.
                Button button = GameObject.Find(words[1])?.GetComponent<Button>();
                if (button == null) return "no active button " + words[1];
                // Returning early skips the frame, but clicking a non-interactable button still
                // runs one, and in that frame OnPointerClick does nothing.
                button.OnPointerClick();
                break;
            case "toggle" when words.Length == 3:
                // Looking up the group first resolves a name that both groups of a pair share,
                // such as Toggle_BlockMitte in Content_AR and Content_AL.
                Toggle toggle = GameObject.Find(words[1])?.GetComponentsInChildren<Toggle>().FirstOrDefault(t => t.name == words[2]);
                if (toggle == null) return $"no toggle {words[2]} in {words[1]}";
                // Switching one toggle on switches its group's others off; the command never
                // switches a toggle off.
                toggle.isOn = true;
                break;
            case "drag" when words.Length == 3:
                // The frame's end clears Input, so the held key and the axes last exactly the
                // frame this command runs.
                Input.held.Add(KeyCode.Mouse1);
                Input.axes["Mouse X"] = Number(words[1]);
                Input.axes["Mouse Y"] = Number(words[2]);
                break;
            case "scroll" when words.Length == 2:
                Input.axes["Mouse ScrollWheel"] = Number(words[1]);
                break;
            case "animend" when words.Length == 1:
                // Null in the main menu and the forms viewer, where the command just runs a frame.
                animationEnd?.Invoke();
                break;
            default:
                return Usage;
        }
        return Frame();
    }

    /// <summary>
    /// With the invariant culture, "." is the decimal mark whatever the locale; text that isn't a
    /// number throws FormatException.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>One frame; after a scene change, also the new scene's first frame.</summary>
    static string Frame()
    {
        // Engine.Frame builds the new scene only at its end, so without the second frame the
        // screen would show behaviours that haven't run OnEnable, Start or Update.
        if (Engine.Frame()) Engine.Frame();
        return Screen();
    }

    /// <summary>Each active object that shows something, in the order the scene made them.</summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder($"-- scene {Engine.scene} --\n");
        // Objects that are inactive themselves or under an inactive parent are skipped. A
        // transform comes first, then the other components in the order they were added.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            foreach (Component c in o.GetComponents<Component>())
                switch (c)
                {
                    case Text text:
                        screen.AppendLine($"{o.name}: {text.text}");
                        break;
                    // An off toggle prints nothing. The parent's name tells the two groups of a
                    // pair apart, and every toggle built here has a parent.
                    case Toggle toggle when toggle.isOn:
                        screen.AppendLine($"{o.transform.parent.name}/{o.name} on");
                        break;
                    case Button button:
                        screen.AppendLine($"[{o.name}]{(button.interactable ? "" : " (off)")}");
                        break;
                    case Animator animator:
                        screen.AppendLine($"{o.name} animator {(animator.enabled ? "on" : "off")}"
                            + string.Concat(animator.states.Select(s => $", layer {s.Key}: {s.Value}")));
                        break;
                    // A plain Transform doesn't match, so only objects given a RectTransform, such
                    // as LabelGridPanel, show a height.
                    case RectTransform rect:
                        screen.AppendLine($"{o.name} height {rect.rect.height}");
                        break;
                    case CameraMovement camera:
                        screen.AppendLine($"{o.name} at {camera.transform.position} rotation {camera.transform.rotation}, "
                            + $"{camera.target.name} rotation {camera.target.rotation}");
                        break;
                    case BoltComponent shell:
                        // As an inspector reads them: the graph's variables are members 2 and on.
                        PropertyInfo[] variables = shell.graph.GetType().GetProperties().Where(p => p.IsDefined(typeof(InspectableAttribute))).ToArray();
                        for (int k = 0; k < variables.Length; k++)
                            screen.AppendLine($"  {variables[k].Name} = {Show(shell.graph.Get(k + 2))}");
                        break;
                }
        return screen.ToString();
    }

    /// <summary>
    /// Lists print as [a, b]; any other value goes to the interpolation's formatting, so an int 1
    /// prints as 1.
    /// </summary>
    static object Show(object value) => value is List<string> list ? "[" + string.Join(", ", list) + "]" : value;

    static GameObject Make(string name, GameObject parent = null)
    {
        // The GameObject constructor appends to Engine.objects, so the order objects are made here
        // is the order Screen prints them.
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }

    static Button MakeButton(string name, Action onClick, GameObject parent = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text MakeText(string name, string text = "")
    {
        Text label = Make(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static ToggleGroup MakeGroup(string name, params string[] toggles)
    {
        ToggleGroup group = Make(name).AddComponent<ToggleGroup>();
        // Toggles start off; setting group adds each toggle to the group's list, which lets isOn
        // switch its siblings off later.
        foreach (string toggle in toggles) Make(toggle, group.gameObject).AddComponent<Toggle>().group = group;
        return group;
    }

    static void MainMenu()
    {
        // Cleared so that animend here can't reach the script or graph of an editor scene that was
        // replaced.
        animationEnd = null;
        ButtonHandler handler = Make("MainMenu").AddComponent<ButtonHandler>();
        // The numbers match the indices of Engine.scenes set in Start.
        MakeButton("FormsViewer", () => handler.StartScene(1));
        MakeButton("SequenceEditor", () => handler.StartScene(2));
        MakeButton("SequenceEditorBolt", () => handler.StartScene(3));
    }

    static void FormsViewer()
    {
        animationEnd = null;
        ButtonHandler handler = Make("Canvas").AddComponent<ButtonHandler>();
        handler.formsMenuPanel = Make("FormsMenuPanel");
        MakeButton("Form1", handler.StartForm, handler.formsMenuPanel);
        handler.controlPanel = Make("ControlPanel");
        MakeButton("Pause", handler.PauseButton, handler.controlPanel);
        MakeButton("Play", handler.PlayButton, handler.controlPanel);
        MakeButton("Label", handler.LabelButton, handler.controlPanel);
        MakeButton("Back", handler.BackToFormsMenu, handler.controlPanel);
        MakeButton("Menu", () => handler.StartScene(0), handler.controlPanel);
        handler.labelGridPanel = Make("LabelGridPanel", handler.controlPanel);
        // The RectTransform replaces the plain transform and keeps its parent, so TogglePanel,
        // made next, hangs under it; its height starts at 20.
        handler.labelGridPanel.AddComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 20);
        handler.togglePanel = Make("TogglePanel", handler.labelGridPanel);
        foreach (string label in new[] { "Toggle_ArmLabel", "Toggle_BeinLabel", "Toggle_StellungLabel" })
            Make(label, handler.togglePanel).AddComponent<Toggle>().isOn = true;
        // Deactivating a panel hides every object under it from Find, GetComponentsInChildren and
        // Screen until the panel is active again.
        handler.togglePanel.SetActive(false);
        handler.controlPanel.SetActive(false);

        handler.playerChar = Make("Avatar");
        handler.playerChar.AddComponent<Animator>().enabled = false;
        GameObject target = Make("CameraTarget");
        GameObject camera = Make("Main Camera", target);
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.transform.localRotation = Quaternion.Euler(30, 20, 0); // as placed, before Start aims it
        // target is set before any frame runs, so CameraMovement's Start and Update already see
        // it.
        camera.AddComponent<CameraMovement>().target = target.transform;
    }

    /// <summary>
    /// The order is shared by both variants: index k pairs with events[k] for the graph and with
    /// methods[k] and the btn fields for the script.
    /// </summary>
    static readonly string[] editorButtons = { "Button_Plus_Arm_R", "Button_Plus_Arm_L", "Button_Plus_Bein_R", "Button_Plus_Bein_L", "Button_Add", "ButtonSTART" };

    /// <summary>The sequence editor, run by the C# script (scene 2) or by the Bolt graph (scene 3).</summary>
    static void SequenceEditor(bool bolt)
    {
        ButtonHandler handler = Make("Canvas").AddComponent<ButtonHandler>();
        // The variants differ in their arm and turn toggle names; the right and left groups of
        // each pair share one list.
        string[] arms = bolt
            ? new[] { "Toggle_BlockMitte", "Toggle_BlockUnten", "Toggle_FaustMitte", "Toggle_FaustOben" }
            : new[] { "Toggle_BlockMitte", "Toggle_BlockUnten", "Toggle_FaustMitte" };
        string[] turns = new[] { "Toggle_0VOR", "Toggle_0ZUR", "Toggle_90L", "Toggle_90R" }
            .Concat(bolt ? new[] { "Toggle_180R", "ToggleL180L" } : new[] { "Toggle_180L", "Toggle_180R" }).ToArray();
        ToggleGroup armR = MakeGroup("Content_AR", arms), armL = MakeGroup("Content_AL", arms);
        ToggleGroup turnR = MakeGroup("LabelDrehungBR_GridPanel", turns), turnL = MakeGroup("LabelDrehungBL_GridPanel", turns);
        // There is one stance group only, and the script variant gets it as both stellung_BR and
        // stellung_BL.
        ToggleGroup stance = MakeGroup("LabelStellungBL_GridPanel", "Toggle_Vor", "Toggle_Rueck");
        Text armText = MakeText("Arme_Text"), legText = MakeText("Beine_Text"), number = MakeText("Label_FortschrittsNUMMER", "1");
        Animator animator = Make("Avatar").AddComponent<Animator>();

        if (bolt)
        {
            BoltComponent shell = Make("SequenceEditor").AddComponent<BoltComponent>();
            shell.graph = new SequenceEditor(shell);
            // This is set before the first frame. Bind in OnEnable calls BindVariable, which adds
            // a default only when the key is missing, so this value survives.
            shell.graph.variables["ee6c744d-0be8-4cf3-8f6e-5d322c0ffa83"] = 1; // the graph declares i = 1
            string[] events = { "Plus_AR", "Plus_AL", "Plus_BR", "Plus_BL", "Add", "Start" };
            // ToArray forces the lazy Select to run; without it no button would be made. Each
            // lambda keeps its own k, so each button sends its own event.
            editorButtons.Select((name, k) => MakeButton(name, () => shell.TriggerUnityEvent(events[k]))).ToArray();
            MakeButton("Clear", () => shell.TriggerUnityEvent("ClearAniListe"));
            // TriggerUnityEvent sends the name through EventBus under the hook (UnityEvent,
            // shell), reaching what the graph added under an equal hook.
            animationEnd = () => shell.TriggerUnityEvent("animationEndEvent");
        }
        else
        {
            SetPlusButtonInteractable script = Make("SequenceEditor").AddComponent<SetPlusButtonInteractable>();
            script.animator = animator;
            (script.content_AR, script.content_AL, script.drehung_BR, script.drehung_BL) = (armR, armL, turnR, turnL);
            (script.stellung_BR, script.stellung_BL) = (stance, stance);
            (script.ui_Text_Arm, script.ui_Text_Bein, script.FortNr) = (armText, legText, number);
            Action[] methods = { script.ButtonPlus_AR, script.ButtonPlus_AL, script.ButtonPlus_BR, script.ButtonPlus_BL, script.Button_Add, script.ButtonStart };
            // buttons[k] belongs to editorButtons[k], so the tuple below fills btnPlus_AR through
            // btnStart in that order.
            Button[] buttons = editorButtons.Select((name, k) => MakeButton(name, methods[k])).ToArray();
            (script.btnPlus_AR, script.btnPlus_AL, script.btnPlus_BR, script.btnPlus_BL, script.btnAdd, script.btnStart) =
                (buttons[0], buttons[1], buttons[2], buttons[3], buttons[4], buttons[5]);
            MakeButton("Restart", script.ButtonRestart);
            MakeButton("Clear", () => script.InvokeUnityEvent("ClearAniListe"));
            animationEnd = () => script.InvokeUnityEvent("animationEndEvent");
        }
        // Made last in both variants, so Menu prints after the editor's other buttons.
        MakeButton("Menu", () => handler.StartScene(0));
    }
}
