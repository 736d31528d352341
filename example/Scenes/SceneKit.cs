// Small helpers the scene builders use to make objects as a Unity scene file would hold them.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class SceneKit
{
    // A GameObject under parent (world position kept as given), with tag and active state.
    public static GameObject Obj(string name, GameObject parent = null, string tag = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (tag != null) go.tag = tag;
        if (!active) go.SetActive(false);
        return go;
    }

    public static GameObject Obj(string name, GameObject parent, Vector3 position, bool active = true)
    {
        GameObject go = Obj(name, parent, null, active);
        go.transform.position = position;
        return go;
    }

    // The main camera: orthographic, 5.1 (the picture's full view), looking at the picture from z -10.
    public static Camera MainCamera()
    {
        GameObject cam = Obj("Main Camera", null, "MainCamera");
        cam.transform.position = new Vector3(0f, 0f, -10f);
        Camera camera = cam.AddComponent<Camera>();
        camera.orthographicSize = 5.1f;
        return camera;
    }

    public static Text Text(string name, GameObject parent, string text = "")
    {
        Text t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static Image Image(string name, GameObject parent, float fill = 1f)
    {
        Image i = Obj(name, parent).AddComponent<Image>();
        i.fillAmount = fill;
        return i;
    }

    // A button with its onClick listeners, as the inspector wires them.
    public static Button Button(string name, GameObject parent, params UnityAction[] onClick)
    {
        Button b = Obj(name, parent).AddComponent<Button>();
        foreach (UnityAction a in onClick) b.onClick.AddListener(a);
        return b;
    }

    // A menu shown through MenuManager: GameObject + Animator + Menu; closed menus are inactive.
    public static GameObject Menu(string name, GameObject parent, bool open = false)
    {
        GameObject go = Obj(name, parent, null, open);
        go.AddComponent<Animator>();
        go.AddComponent<Menu>();
        return go;
    }

    // A legacy Animation clip (its first clip is the default one) with clip events (function, time).
    public static Animation Anim(GameObject go, string clip, float length, params (string function, float time)[] events)
    {
        Animation anim = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
        AnimationClip c = new AnimationClip(clip, length);
        foreach (var e in events) c.AddEvent(new AnimationEvent { functionName = e.function, time = e.time });
        anim.AddClip(c, clip);
        if (anim.clip == null) anim.clip = c;
        return anim;
    }

    // A particle system that plays when the game says so, with its sort layer script.
    public static ParticleSystem Particles(string name, GameObject parent, Action<ParticleSortLayer> layer = null)
    {
        GameObject go = Obj(name, parent);
        ParticleSystem ps = go.AddComponent<ParticleSystem>();
        ps.playOnAwake = false;
        ps.loop = false;
        ps.duration = 2f;
        ParticleSortLayer sort = go.AddComponent<ParticleSortLayer>();
        if (layer != null) layer(sort);
        return ps;
    }

    public static AudioSource Audio(GameObject go, string clip, float seconds, bool loop = false)
    {
        AudioSource s = go.AddComponent<AudioSource>();
        s.playOnAwake = false;
        s.loop = loop;
        s.clip = AudioClip.Create(clip, (int)(seconds * 44100), 1, 44100, false);
        return s;
    }

    // A private [SerializeField] field, set as the inspector does.
    public static void SetField(object target, string field, object value)
    {
        FieldInfo f = null;
        for (Type t = target.GetType(); f == null && t != null; t = t.BaseType)
            f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (f == null) throw new MissingFieldException(target.GetType().Name, field);
        f.SetValue(target, value);
    }
}
