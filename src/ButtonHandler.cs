using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonHandler : MonoBehaviour
{
    public GameObject formsMenuPanel, playerChar, controlPanel, togglePanel,labelGridPanel;

    //Lade Szene aus dem Hauptmenü
    public void StartScene(int s)
    {
        SceneManager.LoadScene(s);
        if (formsMenuPanel != null && controlPanel != null)
        {
            formsMenuPanel.SetActive(true);
            controlPanel.SetActive(false);
        }
    }

    
    /*Wenn eine Form aus dem Formauswahlmenü ausgewählt wird: Panel wechseln und Animator des Avatars aktivieren
    */
    
    public void StartForm()
    {
        // playerChar must be assigned. The Animator is fetched on every call rather than cached.
        Animator anim = playerChar.GetComponent<Animator>();
        
        if (formsMenuPanel != null && controlPanel != null)
        {
            formsMenuPanel.SetActive(false);
            controlPanel.SetActive(true);
        }
        // Enabling the Animator starts or resumes the avatar. Disabling it elsewhere freezes the
        // avatar in its current pose.
        if (!anim.enabled)
        {
            anim.enabled = true;
        }
    }

    /// <summary>
    /// This only swaps the panels. The Animator keeps its current enabled state.
    /// </summary>
    public void BackToFormsMenu()
    {
        if (formsMenuPanel != null && controlPanel != null)
        {
            formsMenuPanel.SetActive(true);
            controlPanel.SetActive(false);
        }
    }

    //Methode zur Steuerung des Avatars: steuert animator enabled    
    public void PauseButton()
    {
        // Pause and play only toggle Animator.enabled, so playback resumes from the same pose and
        // state.
        Animator anim = playerChar.GetComponent<Animator>();
        anim.enabled = false;
    }
    //Methode zur Steuerung des Avatars: steuert animator enabled
    public void PlayButton()
    {
        Animator anim = playerChar.GetComponent<Animator>();
        anim.enabled = true;
    }

    //Methode zur Steuerung ob das Techniklabel angezeigt oder versteckt sein soll, im Anschluss zusätzlich die Höhe, welche von der Anzahl der Toggles abhängt
    public void LabelButton()
    {
        //Falls sichtbar, verstecke, sonst setze sichtbar        
        if (togglePanel.activeSelf)
        {
            togglePanel.SetActive(false);
        }
        else
        {
            togglePanel.SetActive(true);
        }
        // The inactive flag is read before this count. GetComponentsInChildren skips inactive
        // children by default, so a panel that was just hidden counts 0 toggles plus 1.
        int toggleCount = togglePanel.GetComponentsInChildren<Toggle>().Length + 1; //+1 für das Panel selbst als Objekt innerhalb dieses
        RectTransform rt = labelGridPanel.GetComponent<RectTransform>();
        //Test ob aktuelle rect.height > als die Höhe eines Toggles
        if (rt.rect.height > 20)
        {
            rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 20);
        }
        else
        {
            // Each row is 20 high, plus 10 padding. For example, 3 toggles give (3 + 1) * 20 + 10
            // = 90.
            rt.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, toggleCount * 20 + 10);
        }
    }
}
