using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SetPlusButtonInteractable : MonoBehaviour
{
    public Animator animator;

    public Button btnPlus_AR;
    public ToggleGroup content_AR;
    public Button btnPlus_AL;
    public ToggleGroup content_AL;
    public Button btnPlus_BR;
    public ToggleGroup drehung_BR;
    public ToggleGroup stellung_BR;
    public Button btnPlus_BL;
    public ToggleGroup drehung_BL;
    public ToggleGroup stellung_BL;
    public Text ui_Text_Arm;
    public Text ui_Text_Bein;
    public Button btnAdd;
    public Button btnStart;
    public Text FortNr;

    /// <summary>
    /// Each "akt" string holds German display text and each "liste" string holds an animation-name
    /// fragment. An empty aktArm or aktBein means that side has not been chosen yet.
    /// </summary>
    private string aktArm = "", listeArm = "", aktDreh = "", listeDreh = "", aktStell = "", listeStell = "", aktBein = "", listeBein = "";
    private List<string> armTechs = new List<string>();
    private List<string> beinTechs = new List<string>();
    private List<string> beinTechs_Stell = new List<string>();
    private List<string> armAnims = new List<string>();
    private List<string> beinAnims = new List<string>();

    /// <summary>
    /// indexFort is the number shown for the next step, and indexFortGes counts the steps confirmed
    /// so far. indexAni is the playback position in armAnims and beinAnims.
    /// </summary>
    private int indexFort = 1, indexFortGes = 0, indexAni = 0;

    //Methode Update bedingt die Auswahlmöglichkeiten der Toggles:
    // Wenn die ausgewählte ToggleGroup > 1 aktives Toggle ist (!ToggleGruppe.anytrue) beachte ob BTN_Plus interactable ist, ansonsten (.anytrue vorhanden) !BTN_Plus interactable

    //Dementsprechende Arm- und Beinauswahl (bzw. Überprüfung der Toggles) bedingt:
    // 1.bool > ist aktArm.isNull() > true ? zwinge welche auszuüwählen : gebe bestätigung der Auswahl #Bsp: Block mittlerer Stufe ist ausgewählt.
    // 2.bool > ist aktBein.isNull() > true ? zwinge welche auszuüwählen : gebe bestätigung der Auswahl #Bsp: Schritt vor in Vorwärtsstellung mit links gewählt.
    // wenn aktArm und aktBein .notnull
    public void Update()
    {
	//1. bool        
        if (btnPlus_AR != null && content_AR != null)
        {
            // Button states are recomputed every frame. A plus button is usable only while its
            // group has a toggle on, which keeps GetActive from returning null in the ButtonPlus
            // methods.
            if (content_AR.AnyTogglesOn())
            {
                btnPlus_AR.interactable = true;
            }
            else
            {
                btnPlus_AR.interactable = false;
            }

        }
        if (btnPlus_AL != null && content_AL != null)
        {
            if (content_AL.AnyTogglesOn())
            {
                btnPlus_AL.interactable = true;
            }
            else
            {
                btnPlus_AL.interactable = false;
            }
        }
	//2.bool        
        if (btnPlus_BR != null && drehung_BR != null && stellung_BR != null)
        {
            // A leg technique needs both a rotation and a stance, so both groups must have a
            // selection.
            if (drehung_BR.AnyTogglesOn() && stellung_BR.AnyTogglesOn())
            {
                btnPlus_BR.interactable = true;
            }
            else
            {
                btnPlus_BR.interactable = false;
            }

        }
        if (btnPlus_BL != null && drehung_BL != null && stellung_BL != null)
        {
            if (drehung_BL.AnyTogglesOn() && stellung_BL.AnyTogglesOn())
            {
                btnPlus_BL.interactable = true;
            }
            else
            {
                btnPlus_BL.interactable = false;
            }
        }
	//3.bool        
        if (aktArm != "" && aktBein != "")
        {
            btnAdd.interactable = true;
        }
        else
        {
            btnAdd.interactable = false;
        }
	//4.bool        
        if (armTechs.Count == beinTechs.Count && indexFortGes > 0)
        {
            btnStart.interactable = true;
        }
        else
        {
            btnStart.interactable = false;
        }
    }


    //ButtonPlus_:
    // 1.Überprüfung des Objektselektors, also welches der 3 Elemente der ToggleGroup getoggled ist
    // 2.Im Falle der Technikauswahl des Armes: Switch & Case die Technik in ein für den Nutzer verständliches umwandeln und speichern für die Anzeige auf der SKaterfigur, listeArm ist der Abkürzungsstring für den Zusammenbau der Animationsnamen.
    // 3.Im Falle von Technikauswahl des Beins: identisch zu 2. Überprüfung auf Drehung und Stellung, umwandeln der switch-case-Elemente in die Nutzer-verständlichen Begriffe.
    // 4.Updaten der Anzeigetexte.
    public void ButtonPlus_AR()
    {
	//1.        
        GameObject activeToggle = content_AR.GetActive().gameObject;
	//2.        
        switch (activeToggle.name)
        {
            // The case strings must match the toggle GameObject names in the scene. An unmatched
            // name leaves the previous values in place.
            case "Toggle_BlockMitte":
                aktArm = "Block Mittlere Stufe mit Rechts";
                listeArm = "BlockM_R";
                break;
            case "Toggle_BlockUnten":
                aktArm = "Block nach unten mit Rechts";
                listeArm = "BlockU_R";
                break;
            case "Toggle_FaustMitte":
                aktArm = "Faust zur Mitte mit Rechts";
                listeArm = "FaustM_R";
                break;
        }
	//4.        
        ui_Text_Arm.text = aktArm;
    }
    
    public void ButtonPlus_AL()
    {
	//1.        
        GameObject activeToggle = content_AL.GetActive().gameObject; 
	//2.        
        switch (activeToggle.name)
        {
            case "Toggle_BlockMitte":
                aktArm = "Block Mittlere Stufe mit Links";
                listeArm = "BlockM_L";
                break;
            case "Toggle_BlockUnten":
                aktArm = "Block nach unten mit Links";
                listeArm = "BlockU_L";
                break;
            case "Toggle_FaustMitte":
                aktArm = "Faust zur Mitte mit Links";
                listeArm = "FaustM_L";
                break;
        }
	//4.        
        ui_Text_Arm.text = aktArm;
    }

    public void ButtonPlus_BR()
    {
	//1.        
        GameObject drehungToggle = drehung_BR.GetActive().gameObject;
        GameObject stellungToggle = stellung_BR.GetActive().gameObject;
	//3.
        switch (drehungToggle.name)
        {
            // The listeDreh fragment is the prefix of the leg animation name.
            case "Toggle_0VOR":
                aktDreh = "Schritt vor";
                listeDreh = "0_";
                break;

            case "Toggle_0ZUR":
                aktDreh = "Schritt zurück";
                listeDreh = "-0_";
                break;

            case "Toggle_90L":
                aktDreh = "Drehung um 90° nach Links";
                listeDreh = "90L_";
                break;

            case "Toggle_90R":
                aktDreh = "Drehung um 90° nach Rechts";
                listeDreh = "90R_";
                break;

            case "Toggle_180L":
                aktDreh = "Drehung um 180° nach Links";
                listeDreh = "180L_";
                break;

            case "Toggle_180R":
                aktDreh = "Drehung um 180° nach Rechts";
                listeDreh = "180R_";
                break;
        }

        switch (stellungToggle.name)
        {
            case "Toggle_Vor":
                aktStell = " in Vorwärtsstellung";
                listeStell = "VS_R";
                break;

            case "Toggle_Rueck":
                aktStell = " in Rückwärtsstellung";
                listeStell = "RS_R";
                break;
        }
        // For example, "90L_" plus "VS_R" gives the leg name "90L_VS_R".
        aktBein = aktDreh + aktStell + ", Rechts vor";
        listeBein = listeDreh + listeStell;
	//4.        
        ui_Text_Bein.text = aktBein;
    }
    

    public void ButtonPlus_BL()
    {
	//1.        
        GameObject drehungToggle = drehung_BL.GetActive().gameObject; 
        GameObject stellungToggle = stellung_BL.GetActive().gameObject; 
	//3.        
        switch (drehungToggle.name)
        {
            case "Toggle_0VOR":
                aktDreh = "Schritt vor";
                listeDreh = "0_";
                break;

            case "Toggle_0ZUR":
                aktDreh = "Schritt zurück";
                listeDreh = "-0_";
                break;

            case "Toggle_90L":
                aktDreh = "Drehung um 90° nach Links";
                listeDreh = "90L_";
                break;

            case "Toggle_90R":
                aktDreh = "Drehung um 90° nach Rechts";
                listeDreh = "90R_";
                break;

            case "Toggle_180L":
                aktDreh = "Drehung um 180° nach Links";
                listeDreh = "180L_";
                break;

            case "Toggle_180R":
                aktDreh = "Drehung um 180° nach Rechts";
                listeDreh = "180R_";
                break;
        }

        switch (stellungToggle.name)
        {
            case "Toggle_Vor":
                aktStell = " in Vorwärtsstellung";
                listeStell = "VS_L";
                break;

            case "Toggle_Rueck":
                aktStell = " in Rückwärtsstellung";
                listeStell = "RS_L";
                break;
        }
        aktBein = aktDreh + aktStell + ", Links vor";
        listeBein = listeDreh + listeStell;
	//4.        
        ui_Text_Bein.text = aktBein;
    }

    //Bestätigung der Armtechnik und Beintechnik, setzen des counter + counterGesamt zur Nummerierung.
    // 1.Die Techniken werden den Listen hinzugefügt, sofern listeArm/Bein/Stell .notEmpty.
    public void Button_Add()
    {
	//1.        
        if (listeArm != "")
        {
            // The list is filled only when a fragment exists, so arm and leg lists can differ in
            // length. Update then keeps Start disabled.
            armTechs.Add(listeArm);
        }
        if (listeBein != "")
        {
            beinTechs.Add(listeBein);
        }
        if (listeStell != "")
        {
            beinTechs_Stell.Add(listeStell);
        }

        // Numbering advances only when the shown number matches indexFort. This keeps the display
        // and the counters in step.
        if (FortNr.text == indexFort.ToString())
        {
            FortNr.text = (indexFort + 1).ToString();
            indexFort++;
            indexFortGes++;
            aktArm = "";
            aktBein = "";
        }
    }

    //Zusammenbau der Animation für das Starten der Avataranimation: Die Techniken per Array-Position (armTechs/beinTechs_Stell an der Stelle...) in den String für die anim hinzufügen.
    public void ButtonStart()
    {
        // The chain starts from the ChunBi stance. For example, steps A and B give ChunBi_TO_A,
        // A_TO_B and B_TO_ChunBi.
        armAnims.Add("ChunBi_TO_" + armTechs[0]);
        beinAnims.Add("ChunBi_TO_" + beinTechs[0]);
	
        for (int i = 1; i < indexFortGes; i++)
        {
            armAnims.Add(armTechs[i - 1] + "_TO_" + armTechs[i]);
            // A leg transition starts from the previous step's stance alone, while its target is
            // the full leg name of the next step.
            beinAnims.Add(beinTechs_Stell[i - 1] + "_TO_" + beinTechs[i]); 
        }
        armAnims.Add(armTechs[indexFortGes - 1] + "_TO_ChunBi");
        // The sequence always ends by returning to ChunBi.
        beinAnims.Add(beinTechs_Stell[indexFortGes - 1] + "_TO_-0_ChunBi"); //Anmerkung:Not fail-safe, im falle der Anzahl von insgesamt hinzugefügten Systemen 0 fällt das Programm recht sicher aus -> Wäre Index already out of range
    }

    //Methode ButtonRestart: Liste der bisher gefüllten (anim und techniken) leeren. Falls Algorithmus seinen Dienst versagt und die Listen/liste trotzdem noch zugefüllt wird Liste der Animationen clearen. Damit die Nummerierung stimmt "0 nach 1"        
    public void ButtonRestart()
    {
        // indexAni is not reset here. InvokeUnityEvent resets it when playback ends.
        armTechs.Clear();
        beinTechs.Clear();
        beinTechs_Stell.Clear();
        armAnims.Clear();
        beinAnims.Clear();
        indexFort = 1;
        FortNr.text = indexFort.ToString();
        indexFortGes = 0;
    }

    //Methode zur Animationsausführung von Event aus dem Controlpanel bzw. aus den Animationen heraus
    //Bei "ClearAniListe" werden die Animationslisten geleert.
    //Bei "animationEndEvent" wird die Animation an der aktuellen Indexposition gestartet, am Ende zurück in die Ausgangsstellung und die Listen werden geleert.
    public void InvokeUnityEvent(string name)
    {
        if (name == "ClearAniListe")
        {
            Debug.Log("Clear Ani On Button funzt");
            armAnims.Clear();
            beinAnims.Clear();
        }

        if (name == "animationEndEvent")
        {
            if (armAnims.Count > 0 && armAnims.Count > indexAni)
            {
                // Layer 1 plays the arm animations and layer 2 plays the leg animations. Both
                // lists are indexed together, so they must be the same length.
                animator.Play(armAnims[indexAni], 1);
                animator.Play(beinAnims[indexAni], 2);
                // Each end event advances by one clip, so the chain plays one transition per
                // event.
                indexAni++;
            }
            else
            {
                // When the list runs out, both layers return to idle. The lists are then cleared,
                // so the sequence must be rebuilt with Start before it can play again.
                animator.Play("Idle-ChunBi", 1);
                animator.Play("Idle-ChunBi", 2);
                indexAni = 0;
                armAnims.Clear();
                beinAnims.Clear();
            }
        }
    }
}
