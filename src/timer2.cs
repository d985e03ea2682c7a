/*
 * Counts down allowedTime seconds from Awake, writing the remaining count into the GUIText on the
 * same object at start and after every one-second tick, then loads the timeout scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class timer2 : MonoBehaviour
{
    private GUIText textfield;
    public int allowedTime;
    int currentTime;

    public timer2()
    {
        this.allowedTime = 480;
    }

    public virtual void Awake()
    {
        this.currentTime = this.allowedTime;
        // Awake needs a GUIText on this object, since UpdateTimerText writes to it straight away.
        this.textfield = (GUIText) this.GetComponent(typeof(GUIText));
        this.UpdateTimerText();
        StartCoroutine(this.TimerTick());
    }

    public virtual void UpdateTimerText()
    {
        this.textfield.text = currentTime.ToString();
    }

    public virtual IEnumerator TimerTick()
    {
        while (this.currentTime > 0)
        {
            yield return new WaitForSeconds(1);
            --this.currentTime;
            this.UpdateTimerText();
        }
        Application.LoadLevel("sp_lose_timeout");
    }

    public virtual void Main()
    {
    }
}
