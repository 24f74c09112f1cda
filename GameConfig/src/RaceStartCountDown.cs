/*
 * Shows a countdown on a label that ends in "GO!" at a given start time in milliseconds. The
 * reference clock is real time since startup in PVE and the network clock otherwise.
 */
using UnityEngine;
using System.Collections;
using Spark;
using URProtoData;
using System;

public class RaceStartCountDown : SparkBehaviour
{
	private UILabel lblCount;
	private ulong startTime;
    public Action onFinished;
	public TweenAlpha ta;
	public TweenScale ts;
	[HideInInspector]
	public int fontSize = 100;

	public bool IsAgnoreTimeScale = true;

	ulong synTime{
		get{
			if(SparkSingleton<ClientBattleManager>.Instance.IsPVE)
				return (ulong)(UnityEngine.Time.realtimeSinceStartup * 1000);
			else
				return uLink.Network.timeInMillis;
        }
    }

    // Use this for initialization
    void Start()
    {
        this.lblCount = this.GetComponent<UILabel>();
    }

	public void DisableCount()
	{
		StopCoroutine("count");
        this.lblCount.alpha = 0;
        this.lblCount.text = string.Empty;
    }

	public void countDownTo(ulong startTime, Action onCountdownFinished)
	{
		Spark.SparkLog.Log("start count down to " + startTime);
		this.startTime = startTime;
        this.onFinished = onCountdownFinished;

		if (startTime > synTime){
			StartCoroutine("count");
		}else{
            onCountdownFinished();
		}
	}

	IEnumerator count()
	{
		// Example: with 3450 ms left, i is 3 and the first wait is 0.45 s; after that 3, 2, 1 and
		// "GO!" each appear one second apart.
		int i = (int)(startTime - synTime)/1000;

		Spark.SparkLog.Log("syn time = " + synTime);

        yield return this.WaitForRealSeconds((float)((startTime - synTime) % 1000) / 1000f);

		while(i >= 0){
			if (i > 0){
                this.lblCount.text = i.ToString();
            }else{
                this.lblCount.text = "GO!";
            }
            
            this.lblCount.alpha = 1;
            this.cachedTransform.localScale = Vector3.one;

            // The finish callback fires when "GO!" is shown, and each number then fades and grows
            // over a second.
            if (i <= 0 && this.onFinished != null)
            {
                this.onFinished();
            }

            this.ta = TweenAlpha.Begin(this.cachedGameObject, 1f, 0f, false);
			this.ts = TweenScale.Begin(this.cachedGameObject, 1f, Vector2.one * 2);

            yield return this.WaitForRealSeconds(1f);

            i--;
        }

    }

}
