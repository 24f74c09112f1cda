/*
 * Keeps a follower hero trailing the player. Start and OnEnable find the follower and wait for
 * Player.Instance, then place the follower 2 units behind. Each Update pins the follower's x to 2
 * behind the player's furthest x, except after the follower climbs, when a half-second timer
 * starts a 3-second Lerp that eases it back and clears _hasClimb. Disabling the component turns
 * off the follower's motor and climb components and makes its body kinematic.
 */
using System;
using System.Collections.Generic;
using URunWebAPI.GameConfig;
using UnityEngine;
using System.Collections;

public class AIFollow : MonoBehaviour
{
    public Hero target; //玩家对象
    public Hero follower; //ＡＩ对象
    float _waitTime;    //玩家等待时间
    bool _hasClimb;     //人物是否爬上
    float _heroLastPosX;    //人物上一次的ｘ坐标
    Vector3 _dis = new Vector3(2, 0, 0);

    void Start()
    {
        GetAI();
        follower.CanUseItem = false;
        follower.CanMountPet = false;
        if (follower is AI)
        {
            (follower as AI).canUsePet = false;
            (follower as AI).canUseProp = false;
        }

        follower.setPropEffect("FinishEffect");

        StartCoroutine(GetPlayer());
    }

    IEnumerator GetPlayer()
    {
        // Uses Unity's bool conversion, so this waits one frame at a time until a live
        // Player.Instance exists.
        while (target == false)
        {
            target = Player.Instance;
            if (!target)
            {
                yield return null;
            }
        }
        // _dis is (2, 0, 0), so the follower starts 2 units left of the player at the same height.
        GetAI().transform.position = target.transform.position - _dis;
    }

    Hero GetAI()
    {
        if (!follower)
        {
            follower = GetComponent<Hero>();
        }

        return follower;
    }

    void OnEnable()  //AI开启的时候弹出
    {
        StartCoroutine(GetPlayer());
        GetAI().startRun();
        //如果运行过一次，则第二次运行的时候还会相当与重新启动，所以，在此添加此行命令
    }

    void OnDisable()  //关闭的时候，AI撞墙
    {
        // If any step throws, for example when a component is missing, the remaining steps are
        // skipped and the exception is ignored.
        try
        {
            follower.GetComponent<RunMotor>().enabled = false;//表现为人物向前走，最后撞墙了
            follower.GetComponent<AIClimb>().enabled = false;
            follower.GetComponent<Rigidbody2D>().isKinematic = true;    //设置人物不受重力运动
        }
        catch (Exception)
        {
            ;
        }
    }

    void Update()
    {
        if (target != null)  //如果玩家对象不为空--针对第二回合100棵树问题
        {
            follower.Controllable = true;  //如果不是正在向上爬墙，才进行围随操作
            if (!follower.Climbing)  //第二回合时也会报此验证错误，先单独处理100棵树一幅场景100棵树的问题
            {
                if (_waitTime > 0)   //进行了跳跃--对方有障碍
                {
                    _waitTime -= Time.deltaTime;
                    if (_waitTime <= 0)  //计数器为零时开启协同
                    {
                        StartCoroutine(Lerp());
                    }
                }
                else if (_hasClimb == false)  //_hasClimb标志位使用
                {
                    // Tracks the furthest x the player has reached: if the player goes from x 10
                    // back to 8, the follower stays at 8 (10 − 2) instead of moving to 6.
                    if (_heroLastPosX <= target.transform.position.x)  //如果不是在向后跳跃
                    {
                        _heroLastPosX = target.transform.position.x;
                        //缩短和玩家之间的距离       x坐标                     y坐标                 z坐标              
                        follower.transform.position = new Vector3(target.transform.position.x - 2,
                                                    follower.transform.position.y, follower.transform.position.z);
                    }
                    else   //如果是在向后跳跃
                    {
                        follower.transform.position = new Vector3(_heroLastPosX - 2,  //保持原有的x坐标
                                                    follower.transform.position.y, follower.transform.position.z);
                    }
                }
            }
            // Checked after the follow branch, so each frame spent climbing re-arms the 0.5 s
            // timer; the Lerp starts only after climbing stops and the timer runs out.
            if (follower.Climbing)   //播放跳跃动画
            {
                _waitTime = 0.5f;  //开启计数
                _hasClimb = true;  //开启跳跃标志位
            }
        }
    }

    /// <summary>
    /// 相应位移的线性插值
    /// </summary>
    /// <returns></returns>
    IEnumerator Lerp()
    {
        // time / 3 rises from 0 toward 1 over 3 seconds while each frame lerps from the current
        // position, so x closes in faster than linearly; if the player is over 20 units higher, y
        // snaps to 5 above the player.
        var time = 0f;           //变化速度更慢
        while (time < 3)   //相当于跳三帧效果似乎会好一些
        {
            //x坐标
            follower.transform.position = new Vector3(Vector3.Lerp(follower.transform.position,
                                                    target.transform.position - _dis,
                                                    time / 3).x,
                                        follower.transform.position.y,
                                        follower.transform.position.z);
            //y坐标
            if (target.transform.position.y - follower.transform.position.y > 20) //如果玩家和AI之间垂直方向距离很大
            {
                follower.transform.position = new Vector3(follower.transform.position.x,
                                                        target.transform.position.y + 5,
                                                        follower.transform.position.z);
            }
            time += Time.deltaTime;
            yield return null;  //下一帧
        }
        // Clearing the flag hands control back to the per-frame follow in Update.
        _hasClimb = false;  //标志位为假
    }
}
