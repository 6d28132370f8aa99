using UnityEngine;



public class CameraShakeNew : MonoBehaviour
{
    // Transform of the camera to shake. Grabs the gameObject's transform
    // if null.
    public Transform camTransform;

    // How long the object should shake for.
    public float shakeDuration;

    // Amplitude of the shake. A larger value shakes the camera harder.
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    Vector3 originalPos;

    /// <summary>
    /// Falls back to this object's own transform when no camera transform is assigned.
    /// </summary>
    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        // The rest position is taken on each enable, so the shake always returns to where the
        // camera was when enabled.
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        // Shakes only while shakeDuration is positive; any caller sets it to start a shake, and
        // decreaseFactor scales how fast it runs out.
        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            shakeDuration -= (Time.deltaTime * decreaseFactor);
        }
        else
        {
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
        }
    }
}
