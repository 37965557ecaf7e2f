/*
 * A checkpoint pickup that glows and plays a sound while the player is within six units and it
 * passes validation; using it hands the unlock to CheckpointUnlockerO. Every quarter second,
 * Update measures the distance and reruns Ratify. Ratify requires that the checkpoint is beyond
 * the last one reached, that every child IRatify approves, and that no higher-numbered checkpoint
 * has already ratified. Once the mission reaches this number, the pickup kills itself and hides
 * its particles.
 */
using UnityEngine;

public class CollectableCheckPoint : CollectableItem
{
    public int Number;
    public bool PreferVideo;

    static float frequency = 0.25f;
    float timer;
    Vector3 tempV;
    bool windowShow;

    AudioSource aSource;
    bool particleOn;
    ParticleSystem[] particleChildren;
    /// <summary>
    /// Shared across all checkpoints and only ever raised, so a lower checkpoint fails once a
    /// higher one has ratified.
    /// </summary>
    public static int HigestRatifyCheckPoint = 0;
    IRatify[] ratify;
    bool valid;

    public override void Start()
    {
        base.Start();
        ratify = GetComponentsInChildren<IRatify>(true);
        aSource = GetComponent<AudioSource>();
        particleChildren = GetComponentsInChildren<ParticleSystem>();
    }

    bool Ratify()
    {
        if(!(ratify == null || MissionManager.lastCheckPoint >= Number))
        { 
            for (int i = 0; i < ratify.Length; i++)
            {
                if (!ratify[i].IsValid())
                {
                    return false;
                }
            }
            // For example, with 3 already ratified, checkpoint 2 fails here and checkpoint 5
            // raises the value to 5.
            if(HigestRatifyCheckPoint > Number)
            {
                return false;
            }
            else if(Number > HigestRatifyCheckPoint)
            {
                HigestRatifyCheckPoint = Number;
            }

            return true;
        }
        return false;
    }

    public override void Update()
    {
        base.Update();

        if (MissionManager.lastCheckPoint >= Number)
        {
            Kill();

            enabled = false;
            disableParticle();
        }

        if (timer > Time.time)
            return;

        timer = Time.time + frequency;

        tempV = trans.position - Player.playerComponents.playerTrans.position;
        float distanceSqr = tempV.sqrMagnitude;
        valid = Ratify();

        // 36 is six units squared. The particleOn flag keeps Play and Stop from repeating on every
        // tick.
        if (distanceSqr < 36 && !particleOn && valid)
        {
            particleLoop(true);
            aSource.Play();
            particleOn = true;
        }
        else if (particleOn && (distanceSqr >= 36 || !valid))
        {
            particleLoop(false);
            aSource.Stop();
            particleOn = false;
        }
    }

    /// <summary>
    /// Setting loop to false lets the running particles finish instead of cutting them off.
    /// </summary>
    void particleLoop(bool loop)
    {
        for (int i = 0; i < particleChildren.Length; i++)
        {
            var p = particleChildren[i].main;
            p.loop = loop;
            if (loop && !particleChildren[i].isPlaying)
                particleChildren[i].Play();
        }
    }
    void disableParticle()
    {
        for (int i = 0; i < particleChildren.Length; i++)
        {
            particleChildren[i].gameObject.SetActive(false);
        }
    }

    public override void Command()
    {
        CheckpointUnlockerO.Unlock(PreferVideo, Number);
    }

    public override bool AditionalCondition()
    {
        return valid;
    }
}
