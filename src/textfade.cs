/*
 * Draws two GUI labels every frame in a shared color that starts white, and ten seconds after
 * Start a coroutine fades them out by lowering that color's alpha, which OnGUI reads on each draw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class textfade : MonoBehaviour
{
    public Color color;

    public textfade()
    {
    }

    public virtual IEnumerator Start()
    {
        this.color = Color.white;
        yield return StartCoroutine(this.FadeOutAfterTime(10));
    }

    public virtual void OnGUI()
    {
        GUI.color = this.color;
        GUI.Label(new Rect(100, 100, 700, 50), "Collect the 8 pages...");
        GUI.Label(new Rect(100, 120, 700, 50), "R Mouse to turn on flashlight.");
    }

    public virtual IEnumerator FadeOutAfterTime(float time)
    {
        yield return new WaitForSeconds(time);
        yield return StartCoroutine(this.Fade());
    }

    public virtual IEnumerator Fade()
    {
        while (this.color.a > 0)
        {
            // Alpha drops by about one unit per second, so the fade from 1 takes roughly a second
            // and may end slightly below zero.
            this.color.a = this.color.a - Time.deltaTime;
            yield return null;
        }
    }

    public virtual void Main()
    {
    }
}
