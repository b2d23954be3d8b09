/*
 * Gives a spawned button three seconds of life, changing its material as time runs down. On expiry
 * it sets the shared GameController.gameOver flag and destroys itself; a click during play scores
 * a point and destroys it.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class ButtonScript : UnityEngine.MonoBehaviour
{
    public float timeLeft;
    public UnityEngine.Material twoSec;
    public UnityEngine.Material oneSec;
    public ButtonScript () {
        timeLeft = 3F;
    }
    public virtual void Start () {
    }
    public virtual void Update () {
        timeLeft = timeLeft - UnityEngine.Time.deltaTime;
        // Both tests run every frame, so at or below 1 s the second assignment overrides the
        // first.
        if(!(timeLeft > 2))renderer.material = twoSec ;
        if(!(timeLeft > 1))renderer.material = oneSec ;
        if(!(timeLeft > 0))
        {
            if(!GameController.gameOver)GameController.gameOver = true ;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual void OnMouseDown () {
        if(!GameController.gameOver)
        {
            ScoreScript.score = ScoreScript.score + 1 ;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual void Main () {
    }
}
