/*
 * Drives an enemy that waits until GameManager.sendAlert is set, runs to the target transform,
 * turns to the yRot angle and then fires in a repeating StartShooting coroutine. Update moves and
 * turns it, and starts the coroutine once on arrival. HurtAndShootAgain plays the hurt animation
 * and restarts the cycle with a 2 second delay. The run, shootIdle, shoot, hide, reload and hurt
 * triggers must exist on the Myself animator.
 */
using UnityEngine;
using System.Collections;

public class EnemyHideShoot : MonoBehaviour
{
    public Transform Myself;
    public Transform target;
    public int speed;
    private float distance;
    private bool isAlert;
    public bool isRunning;
    private bool isReached;
    public float yRot;
    public float yRot2;
    private float shootStartTime;

    void Start()
    {
        if (Myself == null)
        {
            Myself = gameObject.transform;

        }

        isReached = false;
        isAlert = false;
    }
    // Update is called once per frame
    void Update()
    {
        // isAlert makes this run once, so the run trigger fires only on the first frame the alert
        // is seen.
        if (GameManager.sendAlert && !isAlert)
        {
            isAlert = true;
            isRunning = true;
            Myself.GetComponent<Animator>().SetTrigger("run");
        }
        if (isRunning)
        {
            if (!isReached)
            {
                // distance is updated only while moving toward the target. After arrival it keeps
                // its last value, which is 1 or less.
                distance = Vector3.Distance(transform.position, target.position);
                float step = speed * Time.deltaTime; // calculate distance to move
                transform.position = Vector3.MoveTowards(transform.position, target.position, step);
                transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(target.eulerAngles.x, target.eulerAngles.y, target.eulerAngles.z), Time.deltaTime * speed);
            }
        }
        // Arrival means within 1 unit. The enemy keeps turning toward yRot each frame until its
        // local y angle lies between yRot - 1 and yRot, for example between 89 and 90 when yRot is
        // 90. Only then does it stop running and start shooting, so the coroutine is started once.
        if (distance <= 1 && isRunning)
        {
            isReached = true;
            Myself.GetComponent<Animator>().SetTrigger("shootIdle");
            GetComponent<BodyRotateSegmentEnemy>().enabled = true;
            if (transform.localEulerAngles.y <= yRot){
            if (transform.localEulerAngles.y >= yRot - 1)
            {
                
                
                isRunning = false;
                StartCoroutine("StartShooting");
            }
            }


        transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.Euler(transform.localEulerAngles.x, yRot, transform.localEulerAngles.z), Time.deltaTime * speed);
        }
}
    public void HurtAndShootAgain()
{
    shootStartTime = 2;
    Myself.GetComponent<Animator>().SetTrigger("hurt");
    StopCoroutine("StartShooting");
    // An enemy already in its shooting cycle starts it again; a running one starts on arrival.
    if (isReached && !isRunning)
    {
        StartCoroutine("StartShooting");
    }

}
IEnumerator StartShooting ()
{

            // shootStartTime is 0 until HurtAndShootAgain sets it to 2. The first cycle therefore
            // fires at once, and cycles started after a hurt wait 2 seconds.
            yield return new WaitForSeconds(shootStartTime);
            Myself.GetComponent<Animator>().SetTrigger("shoot");
            GetComponentInChildren<EnemyShoot>().Shoot();
            yield return new WaitForSeconds(1);
            Myself.GetComponent<Animator>().SetTrigger("shoot");
            GetComponentInChildren<EnemyShoot>().Shoot();
            yield return new WaitForSeconds(1);
            Myself.GetComponent<Animator>().SetTrigger("shoot");
            GetComponentInChildren<EnemyShoot>().Shoot();
            HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
            yield return new WaitForSeconds(1);
            Myself.GetComponent<Animator>().SetTrigger("hide");
            yield return new WaitForSeconds(8);
            Myself.GetComponent<Animator>().SetTrigger("shoot");
            GetComponentInChildren<EnemyShoot>().Shoot();
            HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
            yield return new WaitForSeconds(1);
            Myself.GetComponent<Animator>().SetTrigger("shoot");
            GetComponentInChildren<EnemyShoot>().Shoot();

        yield return new WaitForSeconds(1);
        Myself.GetComponent<Animator>().SetTrigger("shoot");
        GetComponentInChildren<EnemyShoot>().Shoot();
        HUD._instance.HurtPlayer(GameManager.PlayerHurtValueForEnemies);
        yield return new WaitForSeconds(1);


        Myself.GetComponent<Animator>().SetTrigger("reload");
        yield return new WaitForSeconds(2);





        // Stopping by name and starting again repeats the cycle. Each pass has six shoot triggers
        // and three HurtPlayer calls, with 16 seconds of waits plus shootStartTime.
        StopCoroutine("StartShooting");
        StartCoroutine("StartShooting");
    }
    }
