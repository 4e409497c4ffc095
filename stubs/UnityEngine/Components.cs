// Stand-in for Unity's Animator, audio, ParticleSystem and NavMesh components (the engine isn't available
// here): animator parameters are kept, played sounds are counted, particle systems live for their duration,
// and a NavMeshAgent walks its transform straight toward its destination.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class RuntimeAnimatorController : Object { }

    public partial class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }

    public partial class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, int> ints = new Dictionary<string, int>();
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        public bool applyRootMotion;
        /// <summary>
        /// A parameter name the tree lacks is simply created here. Unity instead logs that the
        /// parameter does not exist and ignores the call.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
        public void SetInteger(string name, int value) => ints[name] = value;
        public int GetInteger(string name) => ints.TryGetValue(name, out int v) ? v : 0;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
        /// <summary>A trigger is a bool that stays set until ResetTrigger (no state machine consumes it here).</summary>
        public void SetTrigger(string name) => bools[name] = true;
        public void ResetTrigger(string name) => bools[name] = false;
    }

    public partial class AudioClip : Object { public float length; }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute, loop, playOnAwake = true;
        public float volume = 1f, pitch = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>What was played (PlayOneShot or Play), for the host and tests: the last clip's name and a count.</summary>
        public string lastPlayed { get; private set; }
        public int playCount { get; private set; }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
            Record(clip);
        }
        public void Play()
        {
            if (!isActiveAndEnabled) { Debug.LogWarning("Can not play a disabled audio source"); return; }
            // isPlaying then stays true until Stop or disable, even for a clip that would end.
            // Unity clears it when a non-looping clip finishes.
            isPlaying = true; Record(clip);
        }
        public void Stop() => isPlaying = false;
        void Record(AudioClip c) { lastPlayed = c ? c.name : null; playCount++; }
        void OnEnable() { if (playOnAwake && clip) Play(); }
        void OnDisable() => isPlaying = false;
    }

    public static partial class AudioListener
    {
        public static bool pause;
        public static float volume = 1f;
    }

    public partial class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop, playOnAwake = true;
        float playStart = float.NegativeInfinity;
        bool playing;
        public bool isPlaying => playing && (loop || Time.time - playStart < duration);
        public bool isStopped => !isPlaying;
        public void Play() { playing = true; playStart = Time.time; }
        public void Stop() => playing = false;
        /// <summary>True while playing: for its duration, or for ever when looping.</summary>
        public bool IsAlive() => isPlaying;
        void Awake() { if (playOnAwake) Play(); }
    }

    public partial class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f, angularSpeed = 120f, acceleration = 8f, stoppingDistance, radius = 0.5f, height = 2f;
        public int avoidancePriority = 50;
        public bool updatePosition = true, updateRotation = true, autoBraking = true, isStopped;
        public bool hasPath { get; private set; }
        /// <summary>
        /// Always false here, because the straight-line path is ready at once. Unity may take
        /// several frames to compute a path.
        /// </summary>
        public bool pathPending => false;
        public Vector3 velocity { get; private set; }
        Vector3 target;
        public Vector3 destination { get => hasPath ? target : transform.position; set => SetDestination(value); }
        public float remainingDistance => hasPath ? Vector3.Distance(transform.position, target) : 0f;
        /// <summary>Any point is reachable: the path is the straight line to it.</summary>
        public bool SetDestination(Vector3 point)
        {
            if (!isActiveAndEnabled) { Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh."); return false; }
            target = point; hasPath = true; return true;
        }
        public void ResetPath() { hasPath = false; velocity = Vector3.zero; }
        public void Warp(Vector3 position) { transform.position = position; ResetPath(); }

        void OnDisable() => ResetPath(); // a disabled agent leaves the NavMesh and loses its path

        void Update()
        {
            velocity = Vector3.zero;
            if (!hasPath || isStopped) return;
            Vector3 pos = transform.position, to = target - pos;
            if (to.magnitude <= Math.Max(stoppingDistance, 1e-3f)) { if (stoppingDistance <= 0) hasPath = false; return; }
            // The agent moves at full speed from the first frame and turns instantly.
            // acceleration, angularSpeed and autoBraking are kept but never used here, unlike in
            // Unity's agent.
            Vector3 next = Vector3.MoveTowards(pos, target, Math.Max(0, Math.Min(speed * Time.deltaTime, to.magnitude - stoppingDistance)));
            if (Time.deltaTime > 0) velocity = (next - pos) / Time.deltaTime;
            if (updatePosition) transform.position = next;
            Vector3 flat = new Vector3(to.x, 0, to.z);
            if (updateRotation && flat.sqrMagnitude > 1e-8f) transform.rotation = Quaternion.LookRotation(flat);
        }
    }

    public partial class NavMeshObstacle : Behaviour
    {
        public bool carving;
        public float radius = 0.5f, height = 2f;
        public Vector3 center = Vector3.zero, size = Vector3.one;
    }
}
