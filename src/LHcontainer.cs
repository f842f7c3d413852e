/*
 * Handles a lockable container such as a door. Start finds the activator object by tag and copies
 * the required tool from whichever lock component lockobj carries. When the container is locked,
 * Activate turns off the player camera and the touch UI colliders, spawns a copy of the lock
 * prefab and hides the activator. When it is unlocked, Activate sends the configured messages to
 * their receivers instead. AnimateContainer restores the camera and UI and plays the open
 * animation. Start must run before Activate, because thisTransform, activator and requiredTool are
 * set there.
 */
using System;
using UnityEngine;

/// <summary>
/// One receiver and method name pair. Activate sends functionName to reciever through SendMessage,
/// and skips the entry if either value is missing.
/// </summary>
[Serializable]
public class ActivateFunctions
{
    public Transform reciever;
    public string functionName;
}

/// <summary>
/// Has the same shape as ActivateFunctions, but is dispatched only by FailActivate.
/// </summary>
[Serializable]
public class FailFunctions
{
    public Transform reciever;
    public string functionName;
}

[Serializable]
public class LHcontainer : MonoBehaviour
{
    /// <summary>
    /// Sets the same defaults as the field initializers below; inspector values replace these after
    /// construction.
    /// </summary>
    public LHcontainer()
    {
        locked = true;
        lockedCaption = "Locked Door";
        unlockedCaption = "Open Door";
        captionWidth = 300f;
        captionHeight = 100f;
        activatorTag = "Player";
        activateButton = "Fire1";
        detectDistance = 3f;
        detectAngle = 180f;
        activateAnimation = "Take 001";
        requiredTool = string.Empty;
        controlsType = string.Empty;
    }

    /// <summary>
    /// Static, so every container shares one value.
    /// </summary>
    [NonSerialized]
    public static int picksLeft = 20;

    public void Start()
    {
        // Overrides any inspector value, so controlsType is always "android" after Start.
        controlsType = "android";
        print("android");
        thisTransform = transform;
        activator = GameObject.FindGameObjectWithTag(activatorTag);
        // Only the first lock type found is used, checked in the order LHlock, LHsafeLock,
        // LHbombLock, LHpanelLock; if none matches, requiredTool stays empty.
        if (lockobj)
            if (lockobj.GetComponent<LHlock>())
                requiredTool = lockobj.GetComponent<LHlock>().requiredTool;
            else if (lockobj.GetComponent<LHsafeLock>())
                requiredTool = lockobj.GetComponent<LHsafeLock>().requiredTool;
            else if (lockobj.GetComponent<LHbombLock>())
                requiredTool = lockobj.GetComponent<LHbombLock>().requiredTool;
            else if (lockobj.GetComponent<LHpanelLock>())
                requiredTool = lockobj.GetComponent<LHpanelLock>().requiredTool;
    }

    public void ManualActivate()
    {
        activatorDetected = true;
    }

    public void Activate()
    {
        // These stay disabled after Activate, except in the locked branch without a lock prefab;
        // otherwise AnimateContainer turns them back on.
        PlayerCamera.GetComponent<Camera>().enabled = false;
        NGUIPause.GetComponent<Collider>().enabled = false;
        NGUIRun.GetComponent<Collider>().enabled = false;
        NGUIForvard.GetComponent<Collider>().enabled = false;
        NGUITouch.GetComponent<Collider>().enabled = false;
        CameraNGUI.GetComponent<Collider>().enabled = false;
        if (locked)
        {
            if (lockobj)
            {
                // Cleared before the tool check; the failing branch sets it back to true.
                activatorDetected = false;
                if (activator.activeSelf)
                    if (CheckRequiredTool() || requiredTool == string.Empty)
                    {
                        // The copy is placed at the activator's position with no rotation, and the
                        // prefab in lockobj stays the template for later activations.
                        Transform lockCopy = (Transform)Instantiate(lockobj, activator.transform.position, Quaternion.identity);
                        if (lockCopy.GetComponent<LHlock>())
                        {
                            lockCopy.GetComponent<LHlock>().lockParent = thisTransform;
                            lockCopy.GetComponent<LHlock>().activator = activator;
                        }
                        else if (lockCopy.GetComponent<LHsafeLock>())
                        {
                            lockCopy.GetComponent<LHsafeLock>().lockParent = thisTransform;
                            lockCopy.GetComponent<LHsafeLock>().activator = activator;
                        }
                        else if (lockCopy.GetComponent<LHbombLock>())
                        {
                            lockCopy.GetComponent<LHbombLock>().lockParent = thisTransform;
                            lockCopy.GetComponent<LHbombLock>().activator = activator;
                        }
                        else if (lockCopy.GetComponent<LHpanelLock>())
                        {
                            lockCopy.GetComponent<LHpanelLock>().lockParent = thisTransform;
                            lockCopy.GetComponent<LHpanelLock>().activator = activator;
                        }
                        // The activator is hidden while the spawned lock is in use.
                        activator.SetActive(false);
                    }
                    else
                    {
                        print(requiredTool);
                        activatorDetected = true;
                        GetComponent<AudioSource>().PlayOneShot(soundLocked);
                    }
            }
            else
            {
                // A locked container without a lock prefab cannot be opened, so the view and UI
                // are restored at once and only the locked sound plays.
                print(string.Empty);
                PlayerCamera.GetComponent<Camera>().enabled = true;
                NGUIPause.GetComponent<Collider>().enabled = true;
                NGUIRun.GetComponent<Collider>().enabled = true;
                NGUIForvard.GetComponent<Collider>().enabled = true;
                NGUITouch.GetComponent<Collider>().enabled = true;
                CameraNGUI.GetComponent<Collider>().enabled = true;
                GetComponent<AudioSource>().PlayOneShot(soundLocked);
            }
        }
        else
        {
            // Entries run in array order, one SendMessage each.
            foreach (ActivateFunctions function in activateFunctions)
            {
                if (function.reciever && !string.IsNullOrEmpty(function.functionName))
                    function.reciever.SendMessage(function.functionName);
            }
        }
    }

    /// <summary>
    /// Dispatches failFunctions the same way Activate dispatches activateFunctions.
    /// </summary>
    public void FailActivate()
    {
        foreach (FailFunctions function in failFunctions)
        {
            if (function.reciever && !string.IsNullOrEmpty(function.functionName))
                function.reciever.SendMessage(function.functionName);
        }
    }

    public void AnimateContainer()
    {
        PlayerCamera.GetComponent<Camera>().enabled = true;
        NGUIPause.GetComponent<Collider>().enabled = true;
        NGUIRun.GetComponent<Collider>().enabled = true;
        NGUIForvard.GetComponent<Collider>().enabled = true;
        NGUITouch.GetComponent<Collider>().enabled = true;
        CameraNGUI.GetComponent<Collider>().enabled = true;
        // The animation starts only when none is playing, so calls during playback just restore
        // the UI; an empty activateAnimation plays the default clip.
        if (GetComponent<Animation>() && !GetComponent<Animation>().isPlaying)
        {
            if (activateAnimation != string.Empty)
                GetComponent<Animation>().Play(activateAnimation);
            else
                GetComponent<Animation>().Play();
            if (soundActivate)
                GetComponent<AudioSource>().PlayOneShot(soundActivate);
        }
    }

    /// <summary>
    /// Returns true when requiredTool is empty or lockobj is set, and false only when a tool is
    /// required but there is no lock. In the lockobj case it first writes index into
    /// requiredToolIndex: a static field for LHlock, LHbombLock and LHpanelLock, but the prefab's
    /// own field for LHsafeLock. For example, with index 2 and a safe lock, the prefab holds 2
    /// before Activate instantiates it, so the copy carries 2 as well.
    /// </summary>
    public bool CheckRequiredTool()
    {
        bool result = false;
        if (requiredTool != string.Empty)
        {
            if (lockobj)
            {
                result = true;
                if (lockobj.GetComponent<LHlock>())
                    LHlock.requiredToolIndex = index;
                else if (lockobj.GetComponent<LHsafeLock>())
                    lockobj.GetComponent<LHsafeLock>().requiredToolIndex = index;
                else if (lockobj.GetComponent<LHbombLock>())
                    LHbombLock.requiredToolIndex = index;
                else if (lockobj.GetComponent<LHpanelLock>())
                    LHpanelLock.requiredToolIndex = index;
            }
        }
        else
            result = true;
        return result;
    }

    public void Main()
    {
    }
    public bool locked = true;

    public string lockedCaption = "Locked Door";

    public string unlockedCaption = "Open Door";

    public float captionWidth = 300f;

    public float captionHeight = 100f;

    public string activatorTag = "Player";

    public string activateButton = "Fire1";

    public float detectDistance = 3f;

    /// <summary>
    /// Set by ManualActivate and by Activate's failing tool branch.
    /// </summary>
    internal bool activatorDetected;

    public float detectAngle = 180f;

    public string activateAnimation = "Take 001";

    /// <summary>
    /// Value that CheckRequiredTool pushes into the lock's requiredToolIndex.
    /// </summary>
    internal int index;

    /// <summary>
    /// Copied from the lock in Start; empty means no tool is needed.
    /// </summary>
    internal string requiredTool = string.Empty;

    internal int requiredToolIndex;

    private string controlsType = string.Empty;

    private float timeSinceTap;

    private Transform thisTransform;

    /// <summary>
    /// Lock prefab that is copied on each successful locked activation; its component type decides
    /// which branch runs.
    /// </summary>
    public Transform lockobj;

    /// <summary>
    /// This camera and the five UI objects below are always switched off and on together.
    /// </summary>
    public Camera PlayerCamera;

    public GameObject NGUIPause;

    public GameObject NGUIRun;

    public GameObject NGUIForvard;

    public GameObject NGUITouch;

    public GameObject CameraNGUI;

    public GUISkin guiSkin;

    public AudioClip soundLocked;

    public AudioClip soundActivate;

    /// <summary>
    /// Found by activatorTag in Start and passed to each spawned lock copy.
    /// </summary>
    internal GameObject activator;

    public ActivateFunctions[] activateFunctions;

    public FailFunctions[] failFunctions;
}
