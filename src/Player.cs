using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Resets the animator's "playerCount" to 0 on start; the delayed gun check does nothing.
/// </summary>
public class Player : MonoBehaviour {
    int currentGun;
    // Use this for initialization
    void Start() {
        Invoke("checkCurrentGun", 0.1f);
        GetComponent<Animator>().SetInteger("playerCount", 0);
    }
    void checkCurrentGun() {
    }

    // Update is called once per frame
    void Update() {

    }
}
