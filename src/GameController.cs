/*
 * Spawns clickable buttons at random grid spots and shortens the spawn interval as play time
 * grows. While the static gameOver flag is false, each Update counts timeToSpawn down and timer
 * up. Once a button expires and sets gameOver, Update resets both clocks, shows the game-over text
 * and moves the score display. The spawn check runs after either branch, but the reset puts
 * timeToSpawn at 2, so no button spawns while gameOver holds.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Seconds of play since the start or the last game-over reset; the spawn interval is chosen
    /// from it.
    /// </summary>
    public float timer;
    /// <summary>
    /// Unless set in the inspector this starts at 0, so the first running frame drives it below
    /// zero and spawns a button immediately.
    /// </summary>
    public float timeToSpawn;
    /// <summary>
    /// Interval reloaded into timeToSpawn after each spawn; starts at 2 s and is reset to 2 on game
    /// over.
    /// </summary>
    public float timeToSpawnReset;
    public UnityEngine.Transform button;
    public UnityEngine.Transform scoreObj;
    public UnityEngine.GameObject gameOverText;
    /// <summary>
    /// Static, so this controller, every button and the menu buttons all read and write one flag.
    /// </summary>
    [System.NonSerialized]
    public static bool gameOver;
    public GameController () {
        timeToSpawnReset = 2;
    }
    static GameController () {
    }
    public virtual void Start () {
    }
    public virtual void Update () {
	    int x;
	    int y;
	    UnityEngine.Vector3 pos;
	    UnityEngine.Quaternion rot;
	    if(!gameOver)
	    {
	        timeToSpawn = timeToSpawn - UnityEngine.Time.deltaTime;
	        timer = timer + UnityEngine.Time.deltaTime;
	    }
	    else
	    {
	        // Setting the countdown to 2 keeps the spawn check below from firing while the game is
	        // over.
	        timeToSpawnReset = 2;
	        timeToSpawn = timeToSpawnReset;
	        timer = 0;
	        gameOverText.SetActive(true);
	        // Position is a struct, so each axis is edited on a local copy and written back,
	        // leaving the score at x 0.5, y 0.15.
	        UnityEngine.Vector3 scorePos = scoreObj.position;
	        scorePos.x = 0.5F;
	        scoreObj.position = scorePos;
	        scorePos = scoreObj.position;
	        scorePos.y = 0.15F;
	        scoreObj.position = scorePos;
	    }
	    // Runs after both branches, so a button spawns whenever the countdown reaches zero or
	    // below.
	    if(!(timeToSpawn > 0))
	    {
	        // The integer Range excludes its maximum, so x is -7..7 and y is -4..4, a 15 by 9 grid
	        // laid on the XZ plane.
	        x = UnityEngine.Random.Range(-7,8);
	        y = UnityEngine.Random.Range(-4,5);
	        pos = new UnityEngine.Vector3(x,0,y);
	        // Turns each button 180 degrees about Y.
	        rot = UnityEngine.Quaternion.Euler(0,180,0);
	        UnityEngine.Object.Instantiate(button,pos,rot);
	        // The countdown reloads from the old interval before the ladder below picks a new one,
	        // so a change takes effect one spawn later.
	        timeToSpawn = timeToSpawnReset;
	        // Each test means "timer >= N". Thresholds are checked from highest down, so the first
	        // match wins. For example, timer 95 gives 0.4 s and timer 25 gives 1.5 s. Below 10 s no
	        // branch matches and the previous interval stays.
	        if(!(timer < 300))
	        {
	            timeToSpawnReset = 0.1F;
	        }
	        else
	        {
	            if(!(timer < 200))
	            {
	                timeToSpawnReset = 0.15F;
	            }
	            else
	            {
	                if(!(timer < 150))
	                {
	                    timeToSpawnReset = 0.2F;
	                }
	                else
	                {
	                    if(!(timer < 125))
	                    {
	                        timeToSpawnReset = 0.25F;
	                    }
	                    else
	                    {
	                        if(!(timer < 100))
	                        {
	                            timeToSpawnReset = 0.3F;
	                        }
	                        else
	                        {
	                            if(!(timer < 90))
	                            {
	                                timeToSpawnReset = 0.4F;
	                            }
	                            else
	                            {
	                                if(!(timer < 80))
	                                {
	                                    timeToSpawnReset = 0.5F;
	                                }
	                                else
	                                {
	                                    if(!(timer < 70))
	                                    {
	                                        timeToSpawnReset = 0.6F;
	                                    }
	                                    else
	                                    {
	                                        if(!(timer < 60))
	                                        {
	                                            timeToSpawnReset = 0.7F;
	                                        }
	                                        else
	                                        {
	                                            if(!(timer < 50))
	                                            {
	                                                timeToSpawnReset = 0.8F;
	                                            }
	                                            else
	                                            {
	                                                if(!(timer < 40))
	                                                {
	                                                    timeToSpawnReset = 0.9F;
	                                                }
	                                                else
	                                                {
	                                                    if(!(timer < 30))
	                                                    {
	                                                        timeToSpawnReset = 1;
	                                                    }
	                                                    else
	                                                    {
	                                                        if(!(timer < 20))
	                                                        {
	                                                            timeToSpawnReset = 1.5F;
	                                                        }
	                                                        else
	                                                        {
	                                                            // From 10 s up to 20 s the interval is 2 s, the same
	                                                            // as the starting value.
	                                                            if(!(timer < 10))
	                                                            {
	                                                                timeToSpawnReset = 2;
	                                                            }
	                                                        }
	                                                    }
	                                                }
	                                            }
	                                        }
	                                    }
	                                }
	                            }
	                        }
	                    }
	                }
	            }
	        }
	    }
    }
    public virtual void Main () {
    }
}
