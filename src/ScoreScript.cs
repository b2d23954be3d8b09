/*
 * Keeps the shared static score, raised by button clicks and cleared by the menu, and shows it as
 * "Score: N" every frame.
 */
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class ScoreScript : UnityEngine.MonoBehaviour
{
    [System.NonSerialized]
    public static int score;
    public ScoreScript () {
    }
    static ScoreScript () {
    }
    public virtual void Start () {
    }
    public virtual void Update () {
        guiText.text = RuntimeServices.op_Addition("Score: ", score);
    }
    public virtual void Main () {
    }
}
