using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the Unity editor does for a scene: makes its objects, hangs parts under each other, turns
/// objects into prefabs and wires the fields that the Inspector would set.
/// </summary>
public static class Build
{
    /// <summary>An object of that name at a place, with a tag, optionally under a parent.</summary>
    public static GameObject Obj(string name, Vector3 position = default(Vector3), string tag = null, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.position = position;
        return go;
    }

    /// <summary>An object named after the script it carries.</summary>
    public static T Script<T>(Vector3 position = default(Vector3), string tag = null, GameObject parent = null) where T : Component, new()
    {
        return Obj(typeof(T).Name, position, tag, parent).AddComponent<T>();
    }

    /// <summary>A trigger sphere of the given radius on the object.</summary>
    public static Collider Body(GameObject go, float radius)
    {
        Collider c = go.AddComponent<Collider>();
        c.radius = radius;
        return c;
    }

    public static Text Label(string name, string text = "", GameObject parent = null)
    {
        Text t = Obj(name, default(Vector3), null, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static GameObject Prefab(GameObject go)
    {
        return World.Prefab(go);
    }

    /// <summary>
    /// Gives each unset GameObject, Text or Slider field of the script an object named Class.field:
    /// panels start hidden, labels and sliders show.
    /// </summary>
    public static T Fill<T>(T script) where T : Component
    {
        System.Type type = script.GetType();
        foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
            if (f.GetValue(script) != null) continue;
            string name = type.Name + "." + f.Name;
            if (f.FieldType == typeof(GameObject))
            {
                GameObject panel = Obj(name);
                panel.SetActive(false);
                f.SetValue(script, panel);
            }
            else if (f.FieldType == typeof(Text)) f.SetValue(script, Label(name));
            else if (f.FieldType == typeof(Slider)) f.SetValue(script, Obj(name).AddComponent<Slider>());
        }
        return script;
    }
}
