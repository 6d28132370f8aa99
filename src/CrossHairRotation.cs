using UnityEngine;

public class CrossHairRotation : MonoBehaviour
{
    // Update is called once per frame
    void Update()
{
// Clears roll each frame so the crosshair stays upright while keeping pitch and yaw.
transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);		
}
}
