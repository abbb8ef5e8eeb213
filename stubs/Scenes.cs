// A stand-in for the game's Unity scenes: builds in code the objects and values that the editor's
// StageSelect and Stage1 scenes hold, as Unity's loader would. SceneManager.LoadScene calls it.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Build(string name)
    {
        new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<background>();
        if (name == "StageSelect")
        {
            new GameObject("sceneManager").AddComponent<sceneManager>();
            return;
        }
        new GameObject("GManager").AddComponent<GManager>();
        var gimmick = Pin("pingimmick", 1).AddComponent<pingimmick>();
        var serialized = BindingFlags.Instance | BindingFlags.NonPublic;
        typeof(pingimmick).GetField("_axis", serialized).SetValue(gimmick, new Vector3(0, 0, 1));
        typeof(pingimmick).GetField("_period", serialized).SetValue(gimmick, 2f);
        var target = new GameObject("target", "target");
        target.AddComponent<CircleControll>();
        target.AddComponent<CircleCollider2D>().radius = 1;
        new GameObject("Remainedpin").AddComponent<Text>();
        var prefab = Pin("pinPrefab", -4);
        Object.Destroy(prefab);// a prefab is not in the scene
        var pin = prefab.AddComponent<PinController>();
        pin.s = 0.5f;
        pin._axis = new Vector3(0, 0, 1);
        pin._period = 2;
        new GameObject("pinGenerator").AddComponent<pinGenerator>().pinPrefab = prefab;
    }

    static GameObject Pin(string name, float y)
    {
        var pin = new GameObject(name, "pin");
        pin.transform.position = new Vector3(0, y, 0);
        pin.AddComponent<Rigidbody2D>();
        pin.AddComponent<CircleCollider2D>().radius = 0.2f;
        return pin;
    }
}
