// A plain stand-in for Unity and its Android bridge: the members src/ calls, and Frame, the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public bool kept;
    public static void DontDestroyOnLoad(Object target) => target.kept = true;
}

public class GameObject : Object
{
    MonoBehaviour component;
    public T AddComponent<T>() where T : MonoBehaviour, new() => (T)(component = new T { gameObject = this });
    public T GetComponent<T>() where T : MonoBehaviour => component as T;
}

public class MonoBehaviour : Object
{
    public static List<MonoBehaviour> all = new();
    public GameObject gameObject;
    readonly List<IEnumerator> routines = new();
    bool started;

    public MonoBehaviour() => all.Add(this);
    /// <summary>
    /// Unlike Unity, which runs a coroutine to its first yield inside StartCoroutine, this stub
    /// only queues it, so its first step runs in the next Frame.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) => routines.Add(routine);

    public static void Frame()
    {
        GUI.drawn = null;
        foreach (MonoBehaviour b in all)
        {
            if (!b.started) { b.started = true; b.Call("Start"); }
            b.Call("Update");
            b.routines.RemoveAll(r => !r.MoveNext());
            b.Call("OnGUI");
        }
        GUI.click = null;
    }

    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Screen { public static int width = 1920, height = 1080; }
public static class Application { public static string streamingAssetsPath => AppContext.BaseDirectory + "src/StreamingAssets"; }
public static class Input { public static bool GetKeyDown(KeyCode key) => false; }
public enum KeyCode { Escape }
public enum TextAnchor { MiddleCenter }
public record struct Rect(float x, float y, float width, float height);
public record struct Color(float r, float g, float b, float a) { public static Color white => new(1, 1, 1, 1); }
public class Texture { }
public class Texture2D : Texture { }
public class GUIStyleState { public Color textColor; public Texture2D background; }
public class GUIStyle { public TextAnchor alignment; public int fontSize; public GUIStyleState normal = new(); }

public class WWW
{
    /// <summary>
    /// This stub reads the file at once and isDone is always true, unlike Unity's WWW, which loads
    /// in the background.
    /// </summary>
    public WWW(string url) => System.IO.File.ReadAllBytes(url);
    public bool isDone => true;
    public Texture2D texture { get; } = new();
    public void Dispose() { }
}

public static class GUI
{
    // The button drawn this frame; a click for the next frame.
    public static Rect? drawn;
    public static (float x, float y)? click;

    public static bool Button(Rect r, string text, GUIStyle style)
    {
        drawn = r;
        return click is (float x, float y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
    }
}

public class AndroidJavaObject(string className)
{
    public static List<string> calls = new();
    public void CallStatic(string methodName) => calls.Add(className + "." + methodName);
}
