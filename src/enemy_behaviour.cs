/*
 * Moves an enemy in one of three directions, down, left or right, each of which can be mirrored by
 * ifNeededReverse, and removes it after enemyTimeDestroy seconds with a particle effect. Start
 * settles the direction flags, starts the timeout coroutine and delays the car sound. Update moves
 * the object each frame and tracks whether a Player exists. The static flags StopLoadingNewSounds
 * and GameShuttingDown are shared by all enemies and keep OnDestroy from spawning the destroy
 * sound when there is no player or the application is quitting.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class enemy_behaviour : MonoBehaviour
{
    public bool enemyRandomDirection;
    int randomDirection;
    public bool enemyDown;
    public bool enemyLeft;
    public bool enemyRight;
    public int enemySpeed = 5;
    bool enemyTerminate;
    public int enemyTimeDestroy = 4;
    public GameObject particleDestroy;
    public GameObject particleSpawnPoint;
    public bool ifNeededReverse;
    public AudioSource carSound;
    public float playCarSoundSeconds = 1;
    public GameObject soundDestroyObject;
    [NonSerialized]
    public static bool GameShuttingDown;
    [NonSerialized]
    public static bool StopLoadingNewSounds;
    public virtual IEnumerator Start()
    {
        if (enemyRandomDirection)
        {
            // With int arguments the upper bound is excluded, so this picks 1, 2 or 3, one for
            // each direction.
            randomDirection = UnityEngine.Random.Range(1, 4);
            if (randomDirection == 1)
            {
                enemyDown = true;
            }
            if (randomDirection == 2)
            {
                enemyLeft = true;
            }
            if (randomDirection == 3)
            {
                enemyRight = true;
            }
        }
        // If several flags are set, the first of down, left and right wins, because each block
        // clears the later ones; for example, left plus right leaves only left.
        if (enemyDown)
        {
            enemyLeft = false;
            enemyRight = false;
        }
        if (enemyLeft)
        {
            enemyDown = false;
            enemyRight = false;
        }
        if (enemyRight)
        {
            enemyLeft = false;
            enemyDown = false;
        }
        enemyTerminate = false;
        StartCoroutine(EnemyTimeOut());
        // The car sound starts playCarSoundSeconds after spawn, so carSound must be assigned.
        yield return new WaitForSeconds(playCarSoundSeconds);
        carSound.Play();
    }
    public virtual void Update()
    {
        // Every direction moves along local x at enemySpeed units per second; left and right add a
        // z drift of 0.3 per x unit, and ifNeededReverse negates the whole vector. With enemySpeed
        // 5, right moves at (5, 0, 1.5) per second.
        if (enemyDown && !ifNeededReverse)
        {
            transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * enemySpeed);
        }
        if (enemyDown && ifNeededReverse)
        {
            transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * enemySpeed);
        }
        if (enemyLeft && !ifNeededReverse)
        {
            transform.Translate(new Vector3(1, 0, -0.3F) * Time.deltaTime * enemySpeed);
        }
        if (enemyLeft && ifNeededReverse)
        {
            transform.Translate(new Vector3(-1, 0, 0.3F) * Time.deltaTime * enemySpeed);
        }
        if (enemyRight && !ifNeededReverse)
        {
            transform.Translate(new Vector3(1, 0, 0.3F) * Time.deltaTime * enemySpeed);
        }
        if (enemyRight && ifNeededReverse)
        {
            transform.Translate(new Vector3(-1, 0, -0.3F) * Time.deltaTime * enemySpeed);
        }
        if (enemyTerminate)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        // Every enemy refreshes this shared flag each frame, so once the player is gone no new
        // destroy sounds spawn.
        if (!GameObject.Find("Player"))
        {
            StopLoadingNewSounds = true;
        }
        if (GameObject.Find("Player"))
        {
            StopLoadingNewSounds = false;
        }
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Hitting an object tagged barrierTerminate deactivates the enemy and all its children
        // instead of destroying it.
        if (collision.gameObject.tag == "barrierTerminate")
        {
            gameObject.SetActiveRecursively(false);
        }
    }
    public virtual IEnumerator EnemyTimeOut()
    {
        // After enemyTimeDestroy seconds, a destroy particle spawns at particleSpawnPoint's
        // position and rotation, and the object is destroyed, which then runs OnDestroy.
        yield return new WaitForSeconds(enemyTimeDestroy);
        UnityEngine.Object.Instantiate(particleDestroy, particleSpawnPoint.transform.position, particleSpawnPoint.transform.rotation);
        UnityEngine.Object.DestroyObject(gameObject);
    }
    public virtual void OnDestroy()
    {
        // Objects torn down when quitting also get OnDestroy, so the sound is skipped then and
        // whenever there is no player.
        if (!GameShuttingDown && !enemyTerminate && !StopLoadingNewSounds)
        {
            UnityEngine.Object.Instantiate(soundDestroyObject, particleSpawnPoint.transform.position, particleSpawnPoint.transform.rotation);
        }
    }
    public virtual void OnApplicationQuit()
    {
        // This is static, so every enemy destroyed after quitting begins skips its sound.
        GameShuttingDown = true;
    }
}
