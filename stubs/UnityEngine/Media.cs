/*
 * Stand-in for the engine's animation, sound, particles, input, screen and WWW (UnityEngine).
 * Animation, AudioSource and ParticleSystem only record what plays: nothing is drawn or heard.
 * Input.acceleration is the tilt that the host sets; the screen is a fixed portrait one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public sealed class AnimationClip : Object { }

    public class Animation : Component
    {
        public AnimationClip clip;
        public bool isPlaying { get; private set; }
        readonly List<AnimationClip> clips = new List<AnimationClip>();

        public void AddClip(AnimationClip clip, string newName) => clips.Add(new AnimationClip { name = newName });

        public AnimationClip GetClip(string name) => clips.FirstOrDefault(c => c.name == name);

        public bool Play() => isPlaying = clip != null;

        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public static class Input
    {
        public static Vector3 acceleration { get; set; }
    }

    public static class Screen
    {
        public static int height => 1920;
    }

    /// <summary>Reads a "jar:file://A!/B" URL as the file B under the folder A, at once; Dispose lets the bytes go.</summary>
    public class WWW : System.IDisposable
    {
        public WWW(string url)
        {
            var path = url.Replace("jar:file://", "").Replace("!/", "/");
            bytes = File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public bool isDone => true;
        public byte[] bytes { get; private set; }

        public void Dispose() => bytes = null;
    }
}
