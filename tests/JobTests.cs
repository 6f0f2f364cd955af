/*
 * Drives the host's scenes with typed commands and checks the printed screens with xUnit. Run goes
 * back to the main menu through Host.Start, then feeds its commands to Then, which keeps only the
 * screen after the last one. Engine's scene and object list are static, so one test's scene is
 * still live when the next test calls Start. A test that calls Host.Command or Then after Run
 * carries on in the same scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bolt;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps one current scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes with the commands a user types.</summary>
public class JobTests
{
    /// <summary>From the main menu, the commands in turn; the last screen.</summary>
    static string Run(params string[] commands)
    {
        // Start's first frame still runs whatever scene the previous test left; the pending load
        // then replaces that scene.
        Host.Start();
        return Then(commands);
    }

    /// <summary>
    /// Each command runs its own frame and Aggregate drops the earlier screens; an empty list gives
    /// "".
    /// </summary>
    static string Then(params string[] commands) => commands.Aggregate("", (screen, command) => Host.Command(command));

    /// <summary>
    /// Two steps, each a toggle choice followed by its Plus click, then Add: right arm and right
    /// leg first, then left arm and left leg. The stance is chosen only once.
    /// </summary>
    static readonly string[] twoSteps =
    {
        "toggle Content_AR Toggle_BlockUnten", "click Button_Plus_Arm_R",
        "toggle LabelDrehungBR_GridPanel Toggle_90L", "toggle LabelStellungBL_GridPanel Toggle_Rueck", "click Button_Plus_Bein_R",
        "click Button_Add",
        "toggle Content_AL Toggle_FaustMitte", "click Button_Plus_Arm_L",
        "toggle LabelDrehungBL_GridPanel Toggle_0VOR", "click Button_Plus_Bein_L",
        "click Button_Add",
    };

    [Fact]
    public void MainMenuStartsAScene()
    {
        string viewer = Run("click FormsViewer");
        // The trailing newline pins Form1 as the first shown line: Canvas and FormsMenuPanel print
        // nothing, and the control panel starts inactive.
        Assert.Contains("-- scene 1 --\n[Form1]\n", viewer);
        Assert.DoesNotContain("[Pause]", viewer);
        // Menu sits in the control panel, so it only becomes clickable after Form1.
        Assert.Contains("-- scene 0 --\n[FormsViewer]", Run("click FormsViewer", "click Form1", "click Menu"));
    }

    [Fact]
    public void FormStartsTheAvatarAndBackKeepsItGoing()
    {
        string form = Run("click FormsViewer", "click Form1");
        Assert.Contains("[Pause]", form);
        Assert.DoesNotContain("[Form1]", form);
        Assert.Contains("Avatar animator on", form);
        // Back is clicked in the same scene that Run left open.
        string back = Host.Command("click Back");
        Assert.Contains("[Form1]", back);
        Assert.DoesNotContain("[Pause]", back);
        Assert.Contains("Avatar animator on", back);
    }

    [Fact]
    public void PauseAndPlayTheAvatar()
    {
        Assert.Contains("Avatar animator off", Run("click FormsViewer", "click Form1", "click Pause"));
        Assert.Contains("Avatar animator on", Host.Command("click Play"));
    }

    [Fact]
    public void LabelButtonShowsAndHidesTheLabelsAndFitsTheGrid()
    {
        string shown = Run("click FormsViewer", "click Form1", "click Label");
        // Host builds LabelGridPanel at height 20, so 90 shows the grid grown for the labels.
        Assert.Contains("LabelGridPanel height 90", shown);
        Assert.Contains("TogglePanel/Toggle_ArmLabel on", shown);
        string hidden = Host.Command("click Label");
        Assert.Contains("LabelGridPanel height 20", hidden);
        // The toggles stay on, but an inactive TogglePanel makes them inactive too, so Screen
        // skips them.
        Assert.DoesNotContain("TogglePanel", hidden);
    }

    [Fact]
    public void CameraLooksAtItsTargetOrbitsAndZooms()
    {
        // From (0,0,-10) toward the target at the origin, d = (0,0,10), so LookAt's pitch
        // atan2(0,10) and yaw atan2(0,10) are both 0, giving (0,0,0,1) in place of the placed
        // Euler(30,20,0).
        Assert.Contains("Main Camera at (0.00, 0.00, -10.00) rotation (0.00, 0.00, 0.00, 1.00)", Run("click FormsViewer"));
        // The 10-unit orbit swung 30°: 10·sin 30° = 5 and 10·cos 30° ≈ 8.66.
        Assert.Contains("Main Camera at (-5.00, 0.00, -8.66)", Host.Command("drag 30 0"));
        // The same 30° at distance 7: 7·sin 30° = 3.5 and 7·cos 30° ≈ 6.06.
        Assert.Contains("Main Camera at (-3.50, 0.00, -6.06)", Host.Command("scroll 3"));
    }

    [Fact]
    public void CameraPitchAndZoomStayInTheirBounds()
    {
        // 10·sin 3° ≈ 0.52 below and 10·cos 3° ≈ 9.99 behind, so the large drag stops at 3° below
        // the target.
        Assert.Contains("Main Camera at (0.00, -0.52, -9.99)", Run("click FormsViewer", "drag 0 200"));
        // 10·sin 45° ≈ 7.07, the upward stop.
        Assert.Contains("Main Camera at (0.00, 7.07, -7.07)", Host.Command("drag 0 -100"));
        // 7·sin 45° ≈ 4.95: scrolling in stops at distance 7.
        Assert.Contains("Main Camera at (0.00, 4.95, -4.95)", Host.Command("scroll 100"));
        // 40·sin 45° ≈ 28.28: scrolling out stops at distance 40.
        Assert.Contains("Main Camera at (0.00, 28.28, -28.28)", Host.Command("scroll -100"));
    }

    [Theory]
    [InlineData("SequenceEditor")]
    [InlineData("SequenceEditorBolt")]
    public void EditorBuildsAndPlaysTheTransitionChain(string editor)
    {
        string steps = Run(twoSteps.Prepend("click " + editor).ToArray());
        // The counter starts at 1 and each Add raises it, so two Adds give 3.
        Assert.Contains("Arme_Text: Faust zur Mitte mit Links\nBeine_Text: Schritt vor in Rückwärtsstellung, Links vor\nLabel_FortschrittsNUMMER: 3", steps);
        // The newline right after the name checks that the button carries no " (off)".
        Assert.Contains("[ButtonSTART]\n", Host.Command("click ButtonSTART"));
        // Each animend advances one transition per layer, arms on layer 1 and legs on layer 2,
        // through ChunBi, BlockU_R, FaustM_L and back to ChunBi.
        Assert.Contains("layer 1: ChunBi_TO_BlockU_R, layer 2: ChunBi_TO_90L_RS_R", Host.Command("animend"));
        Assert.Contains("layer 1: BlockU_R_TO_FaustM_L, layer 2: RS_R_TO_0_RS_L", Host.Command("animend"));
        Assert.Contains("layer 1: FaustM_L_TO_ChunBi, layer 2: RS_L_TO_-0_ChunBi", Host.Command("animend"));
        Assert.Contains("layer 1: Idle-ChunBi, layer 2: Idle-ChunBi", Host.Command("animend"));
        // The chain was cleared at its end, and ClearAniListe clears a new one.
        Assert.Contains("layer 1: Idle-ChunBi, layer 2: Idle-ChunBi", Host.Command("animend"));
        Assert.Contains("layer 1: Idle-ChunBi, layer 2: Idle-ChunBi", Then("click ButtonSTART", "click Clear", "animend"));
    }

    [Theory]
    [InlineData("SequenceEditor")]
    [InlineData("SequenceEditorBolt")]
    public void DisabledEditorButtonsDoNothing(string editor)
    {
        string start = Run("click " + editor, "click Button_Plus_Arm_R", "click Button_Plus_Bein_L", "click ButtonSTART");
        // Before any toggle is chosen, all six editor buttons are off.
        Assert.Contains("[Button_Plus_Arm_R] (off)\n[Button_Plus_Arm_L] (off)\n[Button_Plus_Bein_R] (off)\n[Button_Plus_Bein_L] (off)\n[Button_Add] (off)\n[ButtonSTART] (off)", start);
        Assert.Contains("Arme_Text: \n", start);
        string armOnly = Run("click " + editor, "toggle Content_AR Toggle_FaustMitte", "click Button_Plus_Arm_R",
            "toggle LabelDrehungBR_GridPanel Toggle_0ZUR", "click Button_Plus_Bein_R", "click Button_Add");
        // A turn chosen without a stance leaves Button_Plus_Bein_R off, so the leg text stays
        // empty and Add doesn't count.
        Assert.Contains("Arme_Text: Faust zur Mitte mit Rechts\nBeine_Text: \nLabel_FortschrittsNUMMER: 1", armOnly);
        Assert.Contains("[Button_Plus_Bein_R] (off)", armOnly);
    }

    [Fact]
    public void RestartEmptiesTheScriptEditorAndNumbersFromOne()
    {
        // Only the script variant gets a Restart button.
        string restarted = Run(twoSteps.Prepend("click SequenceEditor").Append("click Restart").ToArray());
        Assert.Contains("Label_FortschrittsNUMMER: 1", restarted);
        Assert.Contains("[ButtonSTART] (off)", restarted);
        string next = Then("click Button_Plus_Arm_L", "click Button_Plus_Bein_L", "click Button_Add");
        Assert.Contains("Label_FortschrittsNUMMER: 2", next);
        Assert.Contains("[ButtonSTART]\n", next);
    }

    [Fact]
    public void HostReadsAndWritesTheGraphByMemberNumber()
    {
        Run("click SequenceEditorBolt");
        // Find returns the first active object with that name, and in scene 3 that is the graph's
        // object.
        GeneratedComponent graph = GameObject.Find("SequenceEditor").GetComponent<BoltComponent>().graph;
        // Member 4 reads the variable that Host presets to 1.
        Assert.Equal(1, graph.Get(4));
        // Set writes through the member-to-GUID map that Bind filled during Run's frames.
        graph.Set(2, new List<string> { "FaustO_R" });
        graph.Set(3, new List<string> { "0_VS_R" });
        graph.Set(16, new List<string> { "VS_R" });
        graph.Set(5, 1);
        // FaustO_R needs Toggle_FaustOben, which only the Bolt variant builds.
        Assert.Contains("layer 1: ChunBi_TO_FaustO_R, layer 2: ChunBi_TO_0_VS_R", Then("animend", "click ButtonSTART", "animend"));
        // Assert.Throws matches the exact type, so these need a plain Exception, not a subclass.
        Assert.Throws<Exception>(() => graph.IsActive(0));
        Assert.Throws<Exception>(() => graph.IsActive(1));
        Assert.Throws<Exception>(() => graph.SetActive(0, true));
        Assert.Throws<Exception>(() => graph.SetActive(1, false));
    }
}
