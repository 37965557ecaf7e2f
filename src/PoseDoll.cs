/*
 * Turns a shot or sleeping soldier into a posed ragdoll corpse, then has living soldiers notice it
 * and cleans it up. Pose copies the source Characterization's bone transforms, uniform and
 * material onto this rig and may push it with a bullet impulse. From then on, IsSlipping polls
 * until every rigidbody sleeps and then freezes them. Each frame Update checks one soldier's line
 * of sight to the body, and every 0.8 s it swaps between full and low-detail skinned meshes. Once
 * the alarm is on, an unseen body is switched off.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public class PoseDoll : MonoBehaviour
{
    public AudioClip[] deathClip;
    public AudioClip sleepeng;
    public AudioClip takeUniform;

    /// <summary>
    /// Filled by Pose from a child component; it takes the dead soldier's uniform and a link back
    /// to this doll.
    /// </summary>
    [SerializeField]
    private CollectableUniform collectableUniform;

    public float Drag = 0.1f, AngularDrag = 0.1f;
    
    /// <summary>
    /// Copied from the source in Pose; while true, the body is never switched off after the alarm.
    /// </summary>
    private bool dontDestroy;
    private bool nude;

    public SkinnedMeshRenderer normalSkinn;
    public SkinnedMeshRenderer normalSkinnL;
    public SkinnedMeshRenderer nudeSkinn;
    public SkinnedMeshRenderer nudeSkinnL;

    /// <summary>
    /// The only one of the four skinned renderers left enabled; Lod and the despawn visibility test
    /// both use it.
    /// </summary>
    private SkinnedMeshRenderer currentSkinn;

    public Transform trans;
    public Transform Base;
    public Transform Pelvis;
    public Transform LThigh;
    public Transform LCalf;
    public Transform LFoot;
    public Transform RThigh;
    public Transform RCalf;
    public Transform RFoot;
    public Transform Spine1;
    public Transform Spine2;
    public Transform Spine3;
    public Transform Spine4;
    public Transform Ribcage;
    public Transform Neck1;
    public Transform Neck2;
    public Transform Head;
    public Transform LCollarbone;
    public Transform LUpperarm;
    public Transform LForearm;
    public Transform LPalm;
    public Transform RCollarbone;
    public Transform RUpperarm;
    public Transform RForearm;
    public Transform RPalm;
    public Rigidbody[] rigis;
    public Rigidbody rigidRibcage;
    public Rigidbody rigidHead;

    public Material BodyMaterial;

    /// <summary>
    /// Set in Pose, so Update assumes Pose has already run.
    /// </summary>
    private List<EnamySoldier> soldiers;
    private int index;
    private float timer;
    private float clock;
    private float lodTimer;

    /// <summary>
    /// Overrides any inspector value for rigidRibcage with Spine4's body, but keeps a preassigned
    /// rigidHead. The list of rigidbodies includes one on this object itself, if it has one.
    /// </summary>
    void Awake()
    {
        trans = transform;
        rigidRibcage = Spine4.GetComponent<Rigidbody>();

        if (rigidHead == null)
            rigidHead = Head.GetComponent<Rigidbody>();

        rigis = GetComponentsInChildren<Rigidbody>();
        // Gives a 20 second grace period before an alarm can make the body vanish.
        clock = Time.time + 20;

        currentSkinn = normalSkinn;
        normalSkinnL.enabled = false;
        nudeSkinn.enabled = false;
        nudeSkinnL.enabled = false;
    }
    void Update()
    {
        // Checks one soldier per pass, spaced 1/Count seconds apart, so the whole list is swept
        // about once a second. With 4 soldiers a check runs every 0.25 s. The index wraps when the
        // list has shrunk.
        if (!AlarmTrigger.IsAlarmOn && timer < Time.time && MissionManager.Soldiers.Count > 0)
        {
            if (index >= MissionManager.Soldiers.Count)
                index = 0;

            if (soldiers[index].ai.SeeBody(Spine4) && soldiers[index].ai.isAlive)
                soldiers[index].BodyFound();

            index++;
            timer = Time.time + 1f / MissionManager.Soldiers.Count;
        }

        // Despawns the body only while the camera cannot see it, so it never disappears on screen.
        if (AlarmTrigger.IsAlarmOn && clock < Time.time && !currentSkinn.isVisible && !dontDestroy)
        {
            CollectableDragBody dragBody = GetComponentInChildren<CollectableDragBody>();

            if (dragBody)
                dragBody.Kill();
            gameObject.SetActive(false);
        }

        if (lodTimer < Time.time)
            Lod();
    }
    /// <summary>
    /// Disables the current renderer before choosing the next one, so exactly one stays on. A
    /// squared distance of 64 means the player is 8 units from Spine3. Beyond that, the L
    /// (low-detail) variant is used.
    /// </summary>
    void Lod()
    {
        lodTimer = Time.time + 0.8f;
        currentSkinn.enabled = false;

        if ((Player.playerComponents.playerTrans.position - Spine3.position).sqrMagnitude > 64)
            if (nude)
                currentSkinn = nudeSkinnL;
            else
            currentSkinn = normalSkinnL;
        else
            if (nude)
                currentSkinn = nudeSkinn;
            else
                currentSkinn = normalSkinn;

        currentSkinn.enabled = true;
    }
    /// <summary>
    /// Calls Lod right away so the nude mesh appears without waiting for the next LOD tick.
    /// </summary>
    public void MakeNude()
    {
        nude = true;
        Lod();
    }
    public void Pose(Characterization doll)
    {
        collectableUniform = GetComponentInChildren<CollectableUniform>();

        if (collectableUniform != null)
        {
            collectableUniform.uniform = doll.uniform;

            collectableUniform.Bloody = !doll.sleeping;
            collectableUniform.poseDoll = this;

            // Only Wermaht and Officer uniforms can be taken. Bloody is set when the soldier was
            // not sleeping.
            if (doll.uniform == Uniforms.Wermaht || doll.uniform == Uniforms.Officer)
                collectableUniform.enabled = true;
        }
        soldiers = MissionManager.Soldiers;
        // Only the normal renderers get the soldier's material, and the nude ones keep their own.
        normalSkinn.material = doll.material;
        normalSkinnL.material = doll.material;
        BodyMaterial = doll.material;
        dontDestroy = doll.dontDestroy;
        // The pelvis uses local rotation, and legs get rotation plus position. The spine, neck and
        // arms get world rotation only, because their positions follow from their parents.
        Pelvis.localRotation = doll.Pelvis.localRotation;
        Pelvis.position = doll.Pelvis.position;
        LThigh.rotation = doll.LThigh.rotation;
        LThigh.position = doll.LThigh.position;
        LCalf.rotation = doll.LCalf.rotation;
        LCalf.position = doll.LCalf.position;
        LFoot.rotation = doll.LFoot.rotation;
        LFoot.position = doll.LFoot.position;
        RThigh.rotation = doll.RThigh.rotation;
        RThigh.position = doll.RThigh.position;
        RCalf.rotation = doll.RCalf.rotation;
        RCalf.position = doll.RCalf.position;
        RFoot.rotation = doll.RFoot.rotation;
        RFoot.position = doll.RFoot.position;
        Spine1.rotation = doll.Spine1.rotation;
        Spine2.rotation = doll.Spine2.rotation;
        Spine3.rotation = doll.Spine3.rotation;
        Spine4.rotation = doll.Spine4.rotation;
        Ribcage.rotation = doll.Ribcage.rotation;
        Neck1.rotation = doll.Neck1.rotation;
        Neck2.rotation = doll.Neck2.rotation;
        Head.rotation = doll.Head.rotation;
        LCollarbone.rotation = doll.LCollarbone.rotation;
        LUpperarm.rotation = doll.LUpperarm.rotation;
        LForearm.rotation = doll.LForearm.rotation;
        LPalm.rotation = doll.LPalm.rotation;
        RCollarbone.rotation = doll.RCollarbone.rotation;
        RUpperarm.rotation = doll.RUpperarm.rotation;
        RForearm.rotation = doll.RForearm.rotation;
        RPalm.rotation = doll.RPalm.rotation;
        if (doll.force > 0)
            AddForce(doll.force, doll.buletdirection, doll.buletPoint, doll.headHit);
        // Starts polling one second later, giving the ragdoll time to fall before it can be
        // frozen.
        Invoke("IsSlipping", 1);
    }
    /// <summary>
    /// A head hit pushes the head with an impulse of 40 × direction. Other hits push the ribcage at
    /// the hit point with 20 × direction, or 50 × direction when the player's active weapon is the
    /// mp44.
    /// </summary>
    public void AddForce(float force, Vector3 buletdirection, Vector3 buletPoint, bool headHit)
    {
        float forceMultipler = 4f;
        float ribForceMultipler = 2;

        if (PlayerClass.weaponSlots[PlayerClass.ActiveWeapon].GetGun() == Guns.mp44)
            ribForceMultipler = 5;

        if (headHit)
            rigidHead.AddForce(buletdirection * forceMultipler * 10, ForceMode.Impulse);
        else
            rigidRibcage.AddForceAtPosition(buletdirection * ribForceMultipler * 10, buletPoint, ForceMode.Impulse);
    }
    /// <summary>
    /// Reschedules itself every 0.5 s until no rigidbody is awake, then freezes them all.
    /// </summary>
    void IsSlipping()
    {
        bool slip = false;

        foreach (Rigidbody r in rigis)
            if (!r.IsSleeping())
                slip = true;

        if (!slip)
            PutToSlip();
        else
            Invoke("IsSlipping", 0.5f);
    }
    /// <summary>
    /// Makes every body kinematic with collisions off, so the settled corpse costs no physics.
    /// </summary>
    public void PutToSlip()
    {
        foreach (Rigidbody r in rigis)
        {
            r.isKinematic = true;
            r.detectCollisions = false;
        }
    }
    /// <summary>
    /// Reverses PutToSlip so the ragdoll reacts to physics again.
    /// </summary>
    public void WakeUp()
    {
        foreach (Rigidbody r in rigis)
        {
            r.isKinematic = false;
            r.detectCollisions = true;
        }
    }
    /// <summary>
    /// Adds a new Characterization to this GameObject on every call. It holds references to this
    /// rig's own bones, not copies.
    /// </summary>
    public Characterization GetCharacter()
    {
        Characterization ch = gameObject.AddComponent<Characterization>();

        ch.Base = Base;
        ch.Pelvis = Pelvis;
        ch.LThigh = LThigh;
        ch.LCalf = LCalf;
        ch.LFoot = LFoot;
        ch.RThigh = RThigh;
        ch.RCalf = RCalf;
        ch.RFoot = RFoot;
        ch.Spine1 = Spine1;
        ch.Spine2 = Spine2;
        ch.Spine3 = Spine3;
        ch.Spine4 = Spine4;
        ch.Ribcage = Ribcage;
        ch.Neck1 = Neck1;
        ch.Neck2 = Neck2;
        ch.Head = Head;
        ch.LCollarbone = LCollarbone;
        ch.LUpperarm = LUpperarm;
        ch.LForearm = LForearm;
        ch.LPalm = LPalm;
        ch.RCollarbone = RCollarbone;
        ch.RUpperarm = RUpperarm;
        ch.RForearm = RForearm;
        ch.RPalm = RPalm;

        return ch;
    }
}
