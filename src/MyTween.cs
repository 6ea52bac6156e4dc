/*
 * Shows a texture button through Unity's immediate-mode GUI and, when pressed, calls a static
 * method on an Android Java class. get_tw creates one persistent hosting object on first use.
 * Start sizes the button and starts a coroutine that loads its texture from streaming assets, and
 * OnGUI draws nothing until that texture is set. sse and hhe switch the button on and off.
 */
using UnityEngine;
using System.Collections;


public class MyTween : MonoBehaviour
{
    /// <summary>
    /// Instance cached by get_tw; null until its first call.
    /// </summary>
    static MyTween tw;
    bool is_show_exit;

    Texture tex_exit;
    Rect rect_exit;

    float screen_width;
    float screen_height;

    void OnGUI()
    {
        if (tex_nul()) return;

        draw_exit();
    }

    void draw_exit()
    {
        if (!is_show_exit) return;
        GUIStyle style = new GUIStyle();
        style.alignment = TextAnchor.MiddleCenter;
        style.fontSize = 25;
        style.normal.textColor = Color.white;
        style.normal.background = (Texture2D)tex_exit;
        // The label is empty, so the texture set as background is all that shows.
        if (GUI.Button(rect_exit, "", style))
        {
            AndroidJavaObject ajo = new AndroidJavaObject("com.gameplugin.PString");
            ajo.CallStatic("ee");
        }
    }

    public static MyTween get_tw()
    {
        if (tw == null)
        {
            // Runs once; DontDestroyOnLoad keeps the object alive across scene loads.
            GameObject go = new GameObject();
            go.AddComponent<MyTween>();
            DontDestroyOnLoad(go);
            go.name = "MyTT";
            tw = go.GetComponent<MyTween>();
        }
        return tw;
    }

    bool tex_nul()
    {
        if (tex_exit == null)
        {
            return true;
        }
        return false;
    }

    public void addC(string str)
    {
        int count = int.Parse(str);
    }

    private void init_rect()
    {
        // Position and size are given in a 1920x1080 reference layout.
        rect_exit = new Rect(105, 879, 197, 69);
        rect_exit = change(rect_exit);
    }

    /// <summary>
    /// On a 960x540 screen, x 105 becomes 52.5 and width 197 becomes 98.5.
    /// </summary>
    Rect change(Rect befor)
    {
        float width = Screen.width;
        float height = Screen.height;
        return new Rect(
                befor.x * width / 1920, befor.y * height / 1080,
                befor.width * width / 1920, befor.height * height / 1080);
    }

    public void sse()
    {
        is_show_exit = true;
    }

    public void hhe()
    {
        is_show_exit = false;
    }

    // Use this for initialization
    void Start()
    {
        screen_width = Screen.width;
        screen_height = Screen.height;

        init_rect();

        load_tex();

        show_start();
    }

    void show_start()
    {
    }

    void show_start_ad()
    {
    }

    void load_tex()
    {
        StartCoroutine(Loadexit("bin/Data/000000000000000.assets"));
    }

    IEnumerator Loadexit(string name)
    {
        // The name is resolved relative to the streaming assets folder.
        string v_path = Application.streamingAssetsPath + "/" + name;
        WWW wc = new WWW(v_path);

        while (!wc.isDone)
        {

        }
        yield return wc;
        tex_exit = wc.texture;
        wc.Dispose();
    }

    void Update()
    {
        // Rebuilt every frame so the button follows resolution changes.
        init_rect();
        if (Input.GetKeyDown(KeyCode.Escape))
        {

        }
        update_sound();
    }

    void update_sound()
    {

    }
}
