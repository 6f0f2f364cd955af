/*
 * Lets a user build a sequence of arm and leg techniques from UI toggle groups and then plays that
 * sequence as chained Animator states. Each "Plus" handler reads the first active toggle of a
 * group and stores a display text and a short code for the current arm or leg choice. Button_Add
 * appends those codes to parallel lists and advances the step counters, ButtonStart turns the
 * lists into transition state names, and each animationEndEvent plays the next pair of
 * transitions. Six per-frame Update handlers turn buttons on or off from the toggle and variable
 * state, which keeps most handlers from running with an empty selection. All state lives in Bolt
 * variables that Bind loads, so Bind has to run before any handler touches the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ludiq;
using Bolt;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Ludiq.Bolt.Generated
{
  /// <summary>
  /// Member numbers 0 to 17 follow the order of the BindMember calls in Bind. Get, Set, IsActive
  /// and SetActive all switch on those same numbers, so a new member needs a matching case in each
  /// of them.
  /// </summary>
  public class SequenceEditor : GeneratedComponent
  {
    #region Variables

    /// <summary>
    /// Arm codes such as "FaustO_R", one per added step. Button_Add appends to it and ButtonStart
    /// reads it by position.
    /// </summary>
    [Inspectable]
    public List<string> armTechniken
    {
      get;
      set;
    }

    /// <summary>
    /// Full leg codes, built as turn code plus stance code (for example "90L_RS_L"), one per added
    /// step.
    /// </summary>
    [Inspectable]
    public List<string> beinTechniken
    {
      get;
      set;
    }

    /// <summary>
    /// Step counter that is compared with the text of Label_FortschrittsNUMMER. Button_Add
    /// increments it only when the label still shows the same number.
    /// </summary>
    [Inspectable]
    public int i
    {
      get;
      set;
    }

    /// <summary>
    /// Number of steps added so far. ButtonStart uses it as the length of the sequence, and Update
    /// enables START only when it is above 0.
    /// </summary>
    [Inspectable]
    public int iGes
    {
      get;
      set;
    }

    /// <summary>
    /// Text for the arm choice shown in Arme_Text. Button_Add resets it to empty, and Update2 then
    /// disables Button_Add until a Plus button is pressed again.
    /// </summary>
    [Inspectable]
    public string aktuelleArm
    {
      get;
      set;
    }

    /// <summary>
    /// Arm code that goes with aktuelleArm. Button_Add does not clear it, so it keeps the last
    /// chosen value.
    /// </summary>
    [Inspectable]
    public string listeArm
    {
      get;
      set;
    }

    /// <summary>
    /// Turn part of the leg text. ButtonPlus_BL and ButtonPlus_BR write it before they check the
    /// stance.
    /// </summary>
    [Inspectable]
    public string aktDrehung
    {
      get;
      set;
    }

    /// <summary>
    /// Stance part of the leg text, which begins with a space so that plain concatenation onto
    /// aktDrehung reads correctly.
    /// </summary>
    [Inspectable]
    public string aktStellung
    {
      get;
      set;
    }

    /// <summary>
    /// Full leg text shown in Beine_Text. Update2 reads it together with aktuelleArm.
    /// </summary>
    [Inspectable]
    public string aktuelleBein
    {
      get;
      set;
    }

    /// <summary>
    /// Leg code, equal to listeDrehung + listeStellung at the moment a leg Plus button last matched
    /// both a turn and a stance.
    /// </summary>
    [Inspectable]
    public string listeBein
    {
      get;
      set;
    }

    /// <summary>
    /// Turn code ending in an underscore (for example "-0_"), so it joins directly with the stance
    /// code.
    /// </summary>
    [Inspectable]
    public string listeDrehung
    {
      get;
      set;
    }

    /// <summary>
    /// Stance code alone (for example "VS_L"). Button_Add stores it in beinTechnikenStellung.
    /// </summary>
    [Inspectable]
    public string listeStellung
    {
      get;
      set;
    }

    /// <summary>
    /// Arm transition state names built by ButtonStart and consumed one per animation end by
    /// AnimationEndEvent.
    /// </summary>
    [Inspectable]
    public List<string> animationenArm
    {
      get;
      set;
    }

    /// <summary>
    /// Leg transition state names. They are appended in step with animationenArm, so both lists
    /// have the same length after ButtonStart.
    /// </summary>
    [Inspectable]
    public List<string> animationenBein
    {
      get;
      set;
    }

    /// <summary>
    /// Stance codes kept apart from beinTechniken. ButtonStart uses them as the "from" side of each
    /// leg transition, after the first.
    /// </summary>
    [Inspectable]
    public List<string> beinTechnikenStellung
    {
      get;
      set;
    }

    /// <summary>
    /// Position of the next transition to play. AnimationEndEvent increments it and resets it to 0
    /// once the sequence is done.
    /// </summary>
    [Inspectable]
    public int index
    {
      get;
      set;
    }

    #endregion


    #region Binding

    /// <summary>
    /// Registers the 18 member identifiers under numbers 0 to 17, then loads the 16 variables from
    /// the same identifiers used for members 2 to 17. Members 0 and 1 get no variable, which
    /// matches how IsActive and SetActive treat them.
    /// </summary>
    public override void Bind()
    {
      base.Bind();

      // The position argument must match the case numbers in Get and Set, because those numbers
      // are how the runtime addresses each value.
      BindMember("c8964ec3-a13f-438c-910d-e1a64b3db618", 0);
      BindMember("87ab4cc1-d24c-4272-af7b-65973a50f0d2", 1);
      BindMember("6f669a47-abf6-4d05-b499-5b024df4faa0", 2);
      BindMember("b49224e3-f385-4847-9eeb-255d17d28c18", 3);
      BindMember("ee6c744d-0be8-4cf3-8f6e-5d322c0ffa83", 4);
      BindMember("a89b06c3-bf9c-43ca-b828-d17263b05e64", 5);
      BindMember("dbb5c098-3856-44bb-be99-e383fc47a370", 6);
      BindMember("75786358-901a-4a2d-b58d-4b557063726b", 7);
      BindMember("0490630a-107d-4cf6-80b7-ef918e9db585", 8);
      BindMember("47d0eb6c-1e62-4379-9791-b9c03b77ba9e", 9);
      BindMember("3d415657-c9d9-476c-adbb-c76449e84cb6", 10);
      BindMember("be5f590a-9387-4a71-92b4-d7560693009c", 11);
      BindMember("ddf1f519-2d75-49ea-90fb-00f136869278", 12);
      BindMember("f6334d17-9d7c-4a76-b762-fb16d68ca69f", 13);
      BindMember("c7ccb7ae-9482-4541-b1eb-a02e96b33490", 14);
      BindMember("ed5e6914-c9a4-445d-94dc-e6248b64b6e5", 15);
      BindMember("fea7ebcb-6089-4fcb-9562-f3575237e242", 16);
      BindMember("c8fc659e-48e7-4c8b-97af-f4f92cebfde6", 17);


      // BindVariable is called with the same identifier as member 2, so this property is the value
      // that Get(2) and Set(2) reach.
      armTechniken = BindVariable<List<string>>("6f669a47-abf6-4d05-b499-5b024df4faa0");
      beinTechniken = BindVariable<List<string>>("b49224e3-f385-4847-9eeb-255d17d28c18");
      i = BindVariable<int>("ee6c744d-0be8-4cf3-8f6e-5d322c0ffa83");
      iGes = BindVariable<int>("a89b06c3-bf9c-43ca-b828-d17263b05e64");
      aktuelleArm = BindVariable<string>("dbb5c098-3856-44bb-be99-e383fc47a370");
      listeArm = BindVariable<string>("75786358-901a-4a2d-b58d-4b557063726b");
      aktDrehung = BindVariable<string>("0490630a-107d-4cf6-80b7-ef918e9db585");
      aktStellung = BindVariable<string>("47d0eb6c-1e62-4379-9791-b9c03b77ba9e");
      aktuelleBein = BindVariable<string>("3d415657-c9d9-476c-adbb-c76449e84cb6");
      listeBein = BindVariable<string>("be5f590a-9387-4a71-92b4-d7560693009c");
      listeDrehung = BindVariable<string>("ddf1f519-2d75-49ea-90fb-00f136869278");
      listeStellung = BindVariable<string>("f6334d17-9d7c-4a76-b762-fb16d68ca69f");
      animationenArm = BindVariable<List<string>>("c7ccb7ae-9482-4541-b1eb-a02e96b33490");
      animationenBein = BindVariable<List<string>>("ed5e6914-c9a4-445d-94dc-e6248b64b6e5");
      beinTechnikenStellung = BindVariable<List<string>>("fea7ebcb-6089-4fcb-9562-f3575237e242");
      index = BindVariable<int>("c8fc659e-48e7-4c8b-97af-f4f92cebfde6");
    }

    #endregion


    #region Execution

    #region Lifecycle

    /// <summary>
    /// Creates 6 Update hooks and 8 UnityEvent hooks on this shell and adds each one to EventBus
    /// with its own handler. Every handler is kept in a field so that DeactivateImplementation can
    /// pass the same instance to Remove.
    /// </summary>
    protected override void ActivateImplementation()
    {
      base.ActivateImplementation();

      // Event Hook

      updateHook = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler = delegate(EmptyEventArgs args)
      {
        // Update hooks pass EmptyEventArgs, which this wrapper drops before calling the
        // parameterless method.
        Update();
      };

      // Register Event

      EventBus.Add(updateHook, updateHandler);

      // Event Hook

      unityEventHook = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler = OnUnityEvent;

      // Register Event

      EventBus.Add(unityEventHook, unityEventHandler);

      // Event Hook

      unityEventHook1 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler1 = OnUnityEvent1;

      // Register Event

      EventBus.Add(unityEventHook1, unityEventHandler1);

      // Event Hook

      unityEventHook2 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler2 = OnUnityEvent2;

      // Register Event

      EventBus.Add(unityEventHook2, unityEventHandler2);

      // Event Hook

      updateHook1 = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler1 = delegate(EmptyEventArgs args)
      {
        Update1();
      };

      // Register Event

      EventBus.Add(updateHook1, updateHandler1);

      // Event Hook

      unityEventHook3 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler3 = OnUnityEvent3;

      // Register Event

      EventBus.Add(unityEventHook3, unityEventHandler3);

      // Event Hook

      unityEventHook4 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler4 = OnUnityEvent4;

      // Register Event

      EventBus.Add(unityEventHook4, unityEventHandler4);

      // Event Hook

      updateHook2 = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler2 = delegate(EmptyEventArgs args)
      {
        Update2();
      };

      // Register Event

      EventBus.Add(updateHook2, updateHandler2);

      // Event Hook

      updateHook3 = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler3 = delegate(EmptyEventArgs args)
      {
        Update3();
      };

      // Register Event

      EventBus.Add(updateHook3, updateHandler3);

      // Event Hook

      updateHook4 = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler4 = delegate(EmptyEventArgs args)
      {
        Update4();
      };

      // Register Event

      EventBus.Add(updateHook4, updateHandler4);

      // Event Hook

      updateHook5 = new EventHook(UnityEvents.Update, base.shell);

      // Event Handler

      updateHandler5 = delegate(EmptyEventArgs args)
      {
        Update5();
      };

      // Register Event

      EventBus.Add(updateHook5, updateHandler5);

      // Event Hook

      unityEventHook5 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler5 = OnUnityEvent5;

      // Register Event

      EventBus.Add(unityEventHook5, unityEventHandler5);

      // Event Hook

      unityEventHook6 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler6 = OnUnityEvent6;

      // Register Event

      EventBus.Add(unityEventHook6, unityEventHandler6);

      // Event Hook

      unityEventHook7 = new EventHook(UnityEvents.UnityEvent, base.shell);

      // Event Handler

      unityEventHandler7 = OnUnityEvent7;

      // Register Event

      EventBus.Add(unityEventHook7, unityEventHandler7);
    }

    /// <summary>
    /// Removes every hook and handler pair in the same order as it was added, then sets the handler
    /// fields to null. A later activation creates fresh hooks and handlers.
    /// </summary>
    protected override void DeactivateImplementation()
    {
      base.DeactivateImplementation();

      // Unregister Event

      EventBus.Remove(updateHook, updateHandler);
      // Remove gets the exact delegate instance that Add received, which is why the handlers are
      // stored in fields rather than created again here.
      updateHandler = null;

      // Unregister Event

      EventBus.Remove(unityEventHook, unityEventHandler);
      unityEventHandler = null;

      // Unregister Event

      EventBus.Remove(unityEventHook1, unityEventHandler1);
      unityEventHandler1 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook2, unityEventHandler2);
      unityEventHandler2 = null;

      // Unregister Event

      EventBus.Remove(updateHook1, updateHandler1);
      updateHandler1 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook3, unityEventHandler3);
      unityEventHandler3 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook4, unityEventHandler4);
      unityEventHandler4 = null;

      // Unregister Event

      EventBus.Remove(updateHook2, updateHandler2);
      updateHandler2 = null;

      // Unregister Event

      EventBus.Remove(updateHook3, updateHandler3);
      updateHandler3 = null;

      // Unregister Event

      EventBus.Remove(updateHook4, updateHandler4);
      updateHandler4 = null;

      // Unregister Event

      EventBus.Remove(updateHook5, updateHandler5);
      updateHandler5 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook5, unityEventHandler5);
      unityEventHandler5 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook6, unityEventHandler6);
      unityEventHandler6 = null;

      // Unregister Event

      EventBus.Remove(unityEventHook7, unityEventHandler7);
      unityEventHandler7 = null;
    }

    #endregion


    #region Common

    /// <summary>
    /// Returns a variable by its member number from Bind. Numbers not handled here, including 0 and
    /// 1, go to the base class.
    /// </summary>
    public override object Get(int member)
    {
      switch (member)
      {
        case 2:
          return armTechniken;
        case 3:
          return beinTechniken;
        case 4:
          return i;
        case 5:
          return iGes;
        case 6:
          return aktuelleArm;
        case 7:
          return listeArm;
        case 8:
          return aktDrehung;
        case 9:
          return aktStellung;
        case 10:
          return aktuelleBein;
        case 11:
          return listeBein;
        case 12:
          return listeDrehung;
        case 13:
          return listeStellung;
        case 14:
          return animationenArm;
        case 15:
          return animationenBein;
        case 16:
          return beinTechnikenStellung;
        case 17:
          return index;
        default:
          return base.Get(member);
      }
    }

    /// <summary>
    /// Assigns the typed property and then calls base.Set for every member, including those handled
    /// here. A value of the wrong type throws on the cast, and a null value for an int member
    /// throws on unboxing.
    /// </summary>
    public override void Set(int member, object value)
    {
      switch (member)
      {
        case 2:
          armTechniken = (List<string>) value;
          break;
        case 3:
          beinTechniken = (List<string>) value;
          break;
        case 4:
          i = (int) value;
          break;
        case 5:
          iGes = (int) value;
          break;
        case 6:
          aktuelleArm = (string) value;
          break;
        case 7:
          listeArm = (string) value;
          break;
        case 8:
          aktDrehung = (string) value;
          break;
        case 9:
          aktStellung = (string) value;
          break;
        case 10:
          aktuelleBein = (string) value;
          break;
        case 11:
          listeBein = (string) value;
          break;
        case 12:
          listeDrehung = (string) value;
          break;
        case 13:
          listeStellung = (string) value;
          break;
        case 14:
          animationenArm = (List<string>) value;
          break;
        case 15:
          animationenBein = (List<string>) value;
          break;
        case 16:
          beinTechnikenStellung = (List<string>) value;
          break;
        case 17:
          index = (int) value;
          break;
      }
      // Runs after the switch, so the base class also sees every value that was written locally.
      base.Set(member, value);
    }

    /// <summary>
    /// This component declares no invokable members of its own, so every call goes to the base
    /// class.
    /// </summary>
    public override object Invoke(int member, params object[] args)
    {
      return base.Invoke(member, args);
    }

    /// <summary>
    /// Members 0 and 1 are the bound non-variable members. Asking for their active state always
    /// throws.
    /// </summary>
    public override bool IsActive(int member)
    {
      switch (member)
      {
        case 0:
          throw new System.Exception("Behaviour is not modular.");
        case 1:
          throw new System.Exception("Behaviour is not modular.");
        default:
          return base.IsActive(member);
      }
    }

    /// <summary>
    /// Same rule as IsActive: members 0 and 1 cannot be switched, and all other numbers go to the
    /// base class.
    /// </summary>
    public override void SetActive(int member, bool active)
    {
      switch (member)
      {
        case 0:
          throw new System.Exception("Behaviour is not modular.");
        case 1:
          throw new System.Exception("Behaviour is not modular.");
        default:
          base.SetActive(member, active);
          break;
      }
    }

    #endregion

    #endregion

    #region Events

    /// <summary>
    /// The shell passed here becomes base.shell, which every EventHook in ActivateImplementation is
    /// tied to.
    /// </summary>
    public SequenceEditor(BoltComponent shell) : base(shell)
    {
    }

    /// <summary>
    /// Each Update hook has a handler field next to it, and the pairs are unregistered one by one
    /// on deactivation.
    /// </summary>
    private EventHook updateHook;

    private System.Action<EmptyEventArgs> updateHandler;

    /// <summary>
    /// Looks up ButtonSTART by name on every frame and sets its interactable flag from the current
    /// list counts and iGes.
    /// </summary>
    private void Update()
    {
      // START is allowed only when arm and leg lists have equal length and at least one step
      // exists. Button_Add keeps the lists paired by adding arm and leg entries together, so a count
      // mismatch means one list was changed elsewhere.
      if (armTechniken.Count == beinTechniken.Count && iGes > 0)
      {
        GameObject.Find("ButtonSTART").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("ButtonSTART").GetComponent<Button>().interactable = false;
      }
    }

    /// <summary>
    /// All eight UnityEvent hooks hear the same event type, and each handler filters for its own
    /// name string.
    /// </summary>
    private EventHook unityEventHook;

    private System.Action<string> unityEventHandler;

    /// <summary>
    /// Any name other than "Plus_BL" is ignored here, because the other handlers receive the same
    /// event.
    /// </summary>
    private void OnUnityEvent(string name)
    {
      if (name == "Plus_BL")
      {
        ButtonPlus_BL();
      }
    }

    /// <summary>
    /// Reads the first active toggle of the left turn panel, sets the turn text and code, then
    /// reads the stance panel and builds the leg text and code. For example, Toggle_90L with
    /// Toggle_Rueck gives listeBein "90L_RS_L" and the text "Drehung um 90° nach Links in
    /// Rückwärtsstellung, Links vor". A turn name that matches no branch changes nothing. A stance
    /// name that matches neither branch updates only aktDrehung and listeDrehung.
    /// </summary>
    private void ButtonPlus_BL()
    {
      // ToList()[0] throws if no toggle is active. Update5 disables the left leg Plus button
      // whenever either group has no active toggle.
      if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_0VOR")
      {
        aktDrehung = "Schritt vor";
        listeDrehung = "0_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          // The display text and the code are written together and Beine_Text is updated, so the
          // label always shows the leg choice that Button_Add will store.
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_0ZUR")
      {
        aktDrehung = "Schritt zurück";
        listeDrehung = "-0_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_180R")
      {
        aktDrehung = "Drehung um 180° nach Links";
        listeDrehung = "180L_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_90L")
      {
        aktDrehung = "Drehung um 90° nach Links";
        listeDrehung = "90L_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_90R")
      {
        aktDrehung = "Drehung um 90° nach Rechts";
        listeDrehung = "90R_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "ToggleL180L")
      {
        aktDrehung = "Drehung um 180° nach Rechts";
        listeDrehung = "180R_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_L";
          aktuelleBein = aktDrehung + aktStellung + ", Links vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
    }

    private EventHook unityEventHook1;

    private System.Action<string> unityEventHandler1;

    /// <summary>
    /// Runs Button_Add only for the "Add" event name.
    /// </summary>
    private void OnUnityEvent1(string name)
    {
      if (name == "Add")
      {
        Button_Add();
      }
    }

    /// <summary>
    /// Each list is appended only if every earlier check passed: arm code, then leg code, then
    /// stance code. The counters move only if the progress label still shows i. For example, with i
    /// = 0 and the label at "0", the label becomes "1" and i and iGes both become 1.
    /// </summary>
    private void Button_Add()
    {
      if (!string.IsNullOrEmpty(listeArm))
      {
        armTechniken.Add(listeArm);
        if (!string.IsNullOrEmpty(listeBein))
        {
          beinTechniken.Add(listeBein);
          if (!string.IsNullOrEmpty(listeStellung))
          {
            beinTechnikenStellung.Add(listeStellung);
            // The label is compared as text, so it has to hold exactly i.ToString() with no
            // padding for the step to be counted.
            if (GameObject.Find("Label_FortschrittsNUMMER").GetComponent<Text>().text == i.ToString())
            {
              GameObject.Find("Label_FortschrittsNUMMER").GetComponent<Text>().text = (i + 1).ToString();
              i = i + 1;
              iGes = iGes + 1;
              // Clearing both display texts makes Update2 disable Button_Add on the next frame
              // until new Plus choices are made.
              aktuelleArm = "";
              aktuelleBein = "";
            }
          }
        }
      }
    }

    private EventHook unityEventHook2;

    private System.Action<string> unityEventHandler2;

    /// <summary>
    /// Runs ButtonPlus_AR only for the "Plus_AR" event name.
    /// </summary>
    private void OnUnityEvent2(string name)
    {
      if (name == "Plus_AR")
      {
        ButtonPlus_AR();
      }
    }

    /// <summary>
    /// Maps the first active toggle in Content_AR to a right-arm text and code. A toggle name not
    /// listed here leaves aktuelleArm and listeArm as they were. Update3 keeps the button disabled
    /// while the group has no active toggle, which protects the [0] index.
    /// </summary>
    private void ButtonPlus_AR()
    {
      if (GameObject.Find("Content_AR").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_FaustOben")
      {
        aktuelleArm = "Faust nach Oben mit Rechts";
        listeArm = "FaustO_R";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AR").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_FaustMitte")
      {
        aktuelleArm = "Faust zur Mitte mit Rechts";
        listeArm = "FaustM_R";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AR").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_BlockMitte")
      {
        aktuelleArm = "Block Mittlere Stufe mit Rechts";
        listeArm = "BlockM_R";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AR").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_BlockUnten")
      {
        aktuelleArm = "Block nach unten mit Rechts";
        listeArm = "BlockU_R";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
    }

    private EventHook updateHook1;

    private System.Action<EmptyEventArgs> updateHandler1;

    /// <summary>
    /// Enables the left-arm Plus button only while Content_AL has at least one active toggle, so
    /// ButtonPlus_AL can safely take element 0.
    /// </summary>
    private void Update1()
    {
      if (GameObject.Find("Content_AL").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0)
      {
        GameObject.Find("Button_Plus_Arm_L").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("Button_Plus_Arm_L").GetComponent<Button>().interactable = false;
      }
    }

    private EventHook unityEventHook3;

    private System.Action<string> unityEventHandler3;

    /// <summary>
    /// Runs ButtonStart only for the "Start" event name.
    /// </summary>
    private void OnUnityEvent3(string name)
    {
      if (name == "Start")
      {
        ButtonStart();
      }
    }

    /// <summary>
    /// Appends iGes + 1 transitions to each animation list: from ChunBi to the first step, between
    /// each pair of neighbouring steps, and from the last step back to ChunBi. For example, arm
    /// ["FaustO_R","BlockM_L"], leg ["0_VS_L","-0_RS_R"], stances ["VS_L","RS_R"] and iGes = 2 give
    /// the arm list "ChunBi_TO_FaustO_R", "FaustO_R_TO_BlockM_L", "BlockM_L_TO_ChunBi". They give
    /// the leg list "ChunBi_TO_0_VS_L", "VS_L_TO_-0_RS_R", "RS_R_TO_-0_ChunBi".
    /// </summary>
    private void ButtonStart()
    {
      // Index 0 requires at least one step. Update only enables START when iGes > 0 and both
      // technique lists have the same count.
      animationenArm.Add("ChunBi_TO_" + armTechniken[0]);
      animationenBein.Add("ChunBi_TO_" + beinTechniken[0]);
      // The loop starts at 1 because each step j joins step j - 1 to step j. With iGes = 1 it does
      // not run, and only the opening and closing transitions are added.
      for (int j = 1; j < iGes; j++)
      {
        animationenArm.Add(armTechniken[j - 1] + "_TO_" + armTechniken[j]);
        // A leg transition starts from the previous stance code alone and ends at the full code of
        // the next step, so beinTechnikenStellung has to hold at least iGes entries.
        animationenBein.Add(beinTechnikenStellung[j - 1] + "_TO_" + beinTechniken[j]);
      }
      // The lists are appended to, not replaced, so any earlier entries stay in front until
      // ClearAniListe or the end of playback empties them.
      animationenArm.Add(armTechniken[iGes - 1] + "_TO_ChunBi");
      animationenBein.Add(beinTechnikenStellung[iGes - 1] + "_TO_-0_ChunBi");
    }

    private EventHook unityEventHook4;

    private System.Action<string> unityEventHandler4;

    /// <summary>
    /// Runs ButtonPlus_BR only for the "Plus_BR" event name.
    /// </summary>
    private void OnUnityEvent4(string name)
    {
      if (name == "Plus_BR")
      {
        ButtonPlus_BR();
      }
    }

    /// <summary>
    /// Right-leg variant of ButtonPlus_BL. It uses the BR turn panel but still reads the stance from
    /// LabelStellungBL_GridPanel, and its stance codes end in "_R". For example, Toggle_0ZUR with
    /// Toggle_Vor gives "-0_VS_R".
    /// </summary>
    private void ButtonPlus_BR()
    {
      if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_0VOR")
      {
        aktDrehung = "Schritt vor";
        listeDrehung = "0_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_0ZUR")
      {
        aktDrehung = "Schritt zurück";
        listeDrehung = "-0_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_180R")
      {
        aktDrehung = "Drehung um 180° nach Links";
        listeDrehung = "180L_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_90L")
      {
        aktDrehung = "Drehung um 90° nach Links";
        listeDrehung = "90L_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_90R")
      {
        aktDrehung = "Drehung um 90° nach Rechts";
        listeDrehung = "90R_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
      else if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "ToggleL180L")
      {
        aktDrehung = "Drehung um 180° nach Rechts";
        listeDrehung = "180R_";
        if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Vor")
        {
          aktStellung = " in Vorwärtsstellung";
          listeStellung = "VS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
        else if (GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_Rueck")
        {
          aktStellung = " in Rückwärtsstellung";
          listeStellung = "RS_R";
          aktuelleBein = aktDrehung + aktStellung + ", Rechts vor";
          listeBein = listeDrehung + listeStellung;
          GameObject.Find("Beine_Text").GetComponent<Text>().text = aktuelleBein;
        }
      }
    }

    private EventHook updateHook2;

    private System.Action<EmptyEventArgs> updateHandler2;

    /// <summary>
    /// Enables Button_Add only when both an arm choice and a leg choice are shown. Button_Add
    /// clears both texts after a counted step.
    /// </summary>
    private void Update2()
    {
      if (!string.IsNullOrEmpty(aktuelleArm) && !string.IsNullOrEmpty(aktuelleBein))
      {
        GameObject.Find("Button_Add").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("Button_Add").GetComponent<Button>().interactable = false;
      }
    }

    private EventHook updateHook3;

    private System.Action<EmptyEventArgs> updateHandler3;

    /// <summary>
    /// Enables the right-arm Plus button only while Content_AR has an active toggle, which guards
    /// the [0] index in ButtonPlus_AR.
    /// </summary>
    private void Update3()
    {
      if (GameObject.Find("Content_AR").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0)
      {
        GameObject.Find("Button_Plus_Arm_R").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("Button_Plus_Arm_R").GetComponent<Button>().interactable = false;
      }
    }

    private EventHook updateHook4;

    private System.Action<EmptyEventArgs> updateHandler4;

    private void Update4()
    {
      // Enables the right-leg Plus button only when both the turn group and the stance group have
      // a selection, because ButtonPlus_BR indexes [0] into both.
      if (GameObject.Find("LabelDrehungBR_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0 && GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0)
      {
        GameObject.Find("Button_Plus_Bein_R").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("Button_Plus_Bein_R").GetComponent<Button>().interactable = false;
      }
    }

    private EventHook updateHook5;

    private System.Action<EmptyEventArgs> updateHandler5;

    /// <summary>
    /// Enables the left-leg Plus button only when both the left turn group and the stance group
    /// have a selection, because ButtonPlus_BL indexes [0] into both.
    /// </summary>
    private void Update5()
    {
      if (GameObject.Find("LabelDrehungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0 && GameObject.Find("LabelStellungBL_GridPanel").GetComponent<ToggleGroup>().ActiveToggles().Count() > 0)
      {
        GameObject.Find("Button_Plus_Bein_L").GetComponent<Button>().interactable = true;
      }
      else
      {
        GameObject.Find("Button_Plus_Bein_L").GetComponent<Button>().interactable = false;
      }
    }

    private EventHook unityEventHook5;

    private System.Action<string> unityEventHandler5;

    /// <summary>
    /// Runs ButtonPlus_AL only for the "Plus_AL" event name.
    /// </summary>
    private void OnUnityEvent5(string name)
    {
      if (name == "Plus_AL")
      {
        ButtonPlus_AL();
      }
    }

    /// <summary>
    /// Left-arm choice, mirroring ButtonPlus_AR with "_L" codes. ActiveToggles()[0] requires an active
    /// toggle, which Update1 enforces through the button state.
    /// </summary>
    private void ButtonPlus_AL()
    {
      if (GameObject.Find("Content_AL").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_FaustOben")
      {
        aktuelleArm = "Faust nach Oben mit Links";
        listeArm = "FaustO_L";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AL").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_FaustMitte")
      {
        aktuelleArm = "Faust zur Mitte mit Links";
        listeArm = "FaustM_L";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AL").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_BlockMitte")
      {
        aktuelleArm = "Block Mittlere Stufe mit Links";
        listeArm = "BlockM_L";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
      else if (GameObject.Find("Content_AL").GetComponent<ToggleGroup>().ActiveToggles().ToList()[0].name == "Toggle_BlockUnten")
      {
        aktuelleArm = "Block nach unten mit Links";
        listeArm = "BlockU_L";
        GameObject.Find("Arme_Text").GetComponent<Text>().text = aktuelleArm;
      }
    }

    private EventHook unityEventHook6;

    private System.Action<string> unityEventHandler6;

    /// <summary>
    /// Runs ClearAniListe only for the "ClearAniListe" event name.
    /// </summary>
    private void OnUnityEvent6(string name)
    {
      if (name == "ClearAniListe")
      {
        ClearAniListe();
      }
    }

    /// <summary>
    /// Empties both animation lists but leaves index, the technique lists and the counters
    /// unchanged.
    /// </summary>
    private void ClearAniListe()
    {
      animationenArm.Clear();
      animationenBein.Clear();
    }

    private EventHook unityEventHook7;

    private System.Action<string> unityEventHandler7;

    /// <summary>
    /// Runs AnimationEndEvent only for the "animationEndEvent" event name. Each such event moves
    /// playback on by one transition.
    /// </summary>
    private void OnUnityEvent7(string name)
    {
      if (name == "animationEndEvent")
      {
        AnimationEndEvent();
      }
    }

    /// <summary>
    /// Each call looks up the Animator again with FindObjectOfType and plays on whichever Animator
    /// it returns.
    /// </summary>
    private void AnimationEndEvent()
    {
      Debug.Log("Animation Add Event has been triggered");
      // Each animationEndEvent advances one step. It plays transition number index on layers 1
      // (arms) and 2 (legs), so animationenBein must be at least as long as animationenArm;
      // ButtonStart appends to both in pairs. Once index passes the end, or the lists are empty, the
      // model returns to the idle ready stance, index resets to 0, and the lists are cleared so
      // the next Start builds a fresh sequence.
      if (animationenArm.Count > 0 && index < animationenArm.Count)
      {
        ((Animator) UnityEngine.Object.FindObjectOfType(typeof(Animator))).Play(animationenArm[index], 1);
        ((Animator) UnityEngine.Object.FindObjectOfType(typeof(Animator))).Play(animationenBein[index], 2);
        // For example, after ButtonStart with iGes = 2 each list holds 3 names. Events one to
        // three play indexes 0, 1 and 2, and the fourth event reaches the idle branch.
        index = index + 1 ;
      }
      else
      {
        ((Animator) UnityEngine.Object.FindObjectOfType(typeof(Animator))).Play("Idle-ChunBi", 1);
        ((Animator) UnityEngine.Object.FindObjectOfType(typeof(Animator))).Play("Idle-ChunBi", 2);
        // Resetting index together with clearing the lists means the next ButtonStart fills empty
        // lists and playback starts again at position 0.
        index = 0;
        animationenArm.Clear();
        animationenBein.Clear();
      }
    }

    #endregion
  }
}
