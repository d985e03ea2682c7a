/*
 * Counts down allowedTime seconds from Awake, 480 unless set otherwise in the inspector, then
 * loads the timeout scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class timer : MonoBehaviour
{
    public int allowedTime;
    int currentTime;

    public timer()
    {
        this.allowedTime = 480;
    }

    public virtual void Awake()
    {
        this.currentTime = this.allowedTime;
        StartCoroutine(this.TimerTick());
    }

    public virtual IEnumerator TimerTick()
    {
        // A zero or negative allowedTime skips the loop and loads the scene at once.
        while (this.currentTime > 0)
        {
            yield return new WaitForSeconds(1);
            --this.currentTime;
        }
        Application.LoadLevel("sp_lose_timeout");
    }

    public virtual void Main()
    {
    }
}
