/*
 * Handles a click on a menu button. With play false it clears the shared game-over flag and score
 * and loads scene 0; with play true it loads scene 1, 2 or 3 by the object's name, and any other
 * name does nothing.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class MenuButtonScript : UnityEngine.MonoBehaviour
{
    public bool play;
    public MenuButtonScript () {
        play = true;
    }
    public virtual void Start () {
    }
    public virtual void Update () {
    }
    public virtual void OnMouseDown () {
        if(!play)
        {
            GameController.gameOver = false;
            UnityEngine.Application.LoadLevel(0);
            ScoreScript.score = 0;
        }
        else
        {
            if(gameObject.name == "GrafittiButton")UnityEngine.Application.LoadLevel(2);
            else
            {
                if(gameObject.name == "MetalButton")UnityEngine.Application.LoadLevel(3);
                else
                {
                    if(gameObject.name == "ClassicButton")UnityEngine.Application.LoadLevel(1);
                }
            }
        }
    }
    public virtual void Main () {
    }
}
