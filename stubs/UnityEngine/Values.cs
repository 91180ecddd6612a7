// Stand-in for the Unity engine (not Unity): the value types and static services the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ")";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }

        static Quaternion AngleAxis(float degrees, float ax, float ay, float az)
        {
            double half = degrees * Math.PI / 360;
            float s = (float)Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
        }

        /// <summary>Rotates about z, then x, then y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
        }

        /// <summary>The rotation whose forward is the given direction, with y up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            double yaw = Math.Atan2(forward.x, forward.z) * 180 / Math.PI;
            double pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI;
            return Euler((float)pitch, (float)yaw, 0);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public override string ToString()
        {
            // Unity prints each channel with three decimals, as RGBA(1.000, 0.000, 0.000, 1.000);
            // this prints default float text, as RGBA(1, 0, 0, 1).
            return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }

    public static class Time
    {
        /// <summary>
        /// These are plain fields set from outside here, where Unity's time and deltaTime are
        /// read-only.
        /// </summary>
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key)
        {
            int value;
            return Engine.prefs.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Engine.prefs[key] = value;
        }
    }

    /// <summary>Writes each line to standard output; a line repeated on consecutive frames is printed once, with its count when it stops.</summary>
    public static class Debug
    {
        static Dictionary<string, int> running = new Dictionary<string, int>();
        static HashSet<string> thisFrame = new HashSet<string>();

        public static void Log(object message)
        {
            Write(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Write("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Write("Error: " + message);
        }

        static void Write(string line)
        {
            thisFrame.Add(line);
            if (running.ContainsKey(line))
            {
                running[line]++;
                return;
            }
            Console.WriteLine(line);
        }

        /// <summary>
        /// Unity logs every call. Here, a line seen this frame that is not yet running starts a run
        /// at 0, later frames add to it, and the first frame without it prints the count. A line
        /// logged on frames 1 to 4 prints once, then "(3 more)" at the end of frame 5.
        /// </summary>
        internal static void EndFrame()
        {
            foreach (string line in new List<string>(running.Keys))
            {
                if (!thisFrame.Contains(line))
                {
                    Report(line);
                }
            }
            foreach (string line in thisFrame)
            {
                if (!running.ContainsKey(line))
                {
                    running[line] = 0;
                }
            }
            thisFrame.Clear();
        }

        /// <summary>Ends every run of repeated lines, printing the counts.</summary>
        public static void Flush()
        {
            foreach (string line in new List<string>(running.Keys))
            {
                Report(line);
            }
            thisFrame.Clear();
        }

        static void Report(string line)
        {
            if (running[line] > 0)
            {
                Console.WriteLine("  (" + running[line] + " more) " + line);
            }
            running.Remove(line);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class Application
    {
        public static void LoadLevelAsync(string name)
        {
            Engine.Load(name);
        }

        public static void OpenURL(string url)
        {
            // Only logs the address, whereas Unity opens it.
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.quit = true;
        }
    }
}
