/*
 * Holds an Inspector-assigned player object; its one method, DoTransis, has an empty body.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetButtonInteractable : MonoBehaviour
{
    public GameObject player;
    
    public void DoTransis(){

    }
    

}
