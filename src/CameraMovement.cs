using UnityEngine;


//CameaMovement: Nutzung des Scripts von "Camera Movement" aus dem AssetStore, angepasst gemäß der Anforderungen

public class CameraMovement : MonoBehaviour
{

    public Transform target;

    public float rotationSpeed = 1f;
    public float zoomSpeed = 1f;
    public float panSpeed = 1f;

    float mouseX;
    float mouseY;

    float panX;
    float panY;
    
    //Start(): Start damit die Kamera in Richtung des Avatar schauen
    public void Start()
    {
        // Aims the camera at the target once before any user input.
        transform.LookAt(target);
    }


    //LateUpdate: Jedes Frame wird CamControl aufgerufen!
    void LateUpdate()
    {
        // Runs in LateUpdate so the camera moves after the avatar's animation has updated this
        // frame.
        CamControl();
      
    }
    //CamControl: Steuerung der Kamera zoomen/rotieren


    void CamControl()
    {

	//Falls die rechte Maustaste gedrückt ist, rotiere die Kamera um den Mittelpunkt des Platzes -> Target    
        if (Input.GetKey(KeyCode.Mouse1))
        {
            // The angles accumulate across frames and are never reset, so the orbit keeps its last
            // orientation between drags.
            mouseX += Input.GetAxis("Mouse X") * rotationSpeed;
            // The Y input is negated so that dragging upward tilts the view down onto the target.
            mouseY += Input.GetAxis("Mouse Y") * -rotationSpeed;

            // Pitch stays between -3 and 45 degrees, so the view cannot go far below the floor or
            // past overhead.
            mouseY = Mathf.Clamp(mouseY, -3, 45);

            // LookAt runs before the target is rotated, so the camera aims using last frame's
            // orientation.
            transform.LookAt(target);

            // The target is rotated rather than the camera. The camera moves along with it only
            // while it sits under the target's hierarchy.
            target.rotation = Quaternion.Euler(mouseY, mouseX, 0);
        }

	//Zoomen der Kamera um die Z-Achse. Retrieve von Maus rad, erstelle neuen Vector3()
	//transform.localposition addiert auf die aktuelle Z-Position des Objekts die Z-Position des Vectors der * dem ZoomSpeed genommen wird    
        float mouseZ = Input.GetAxis("Mouse ScrollWheel");
        Vector3 scrollWheelZoom = new Vector3(0, 0, mouseZ);
        transform.localPosition += scrollWheelZoom * zoomSpeed;
        // X and Y are forced to 0 every frame, so the camera stays on its parent's local Z axis.
        // The zoom distance stays between -40 and -7.
        transform.localPosition = new Vector3(0,0, Mathf.Clamp(transform.localPosition.z, -40f, -7));

    }
}
