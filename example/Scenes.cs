/*
 * Builds the two scenes, registered with Engine as menu and then fight, by creating named objects
 * at set positions. The builders rely on the stub's Transform.Find to create missing children and
 * on its GetComponent to add missing engine components. The fight scene also prepares inactive
 * templates under a Prefabs root, each tagged and, where a size is given, fitted with a box
 * collider. Each builder ends with Wire, which fills the scripts' null public fields by reflection
 * from prefabs, scene objects and active scripts. Find and Script give Program name and type
 * lookups over the current scene.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;

public static class Scenes
{
    /// <summary>
    /// This is the stub's open generic GetComponent&lt;T&gt;; MakeGenericMethod closes it over a
    /// runtime Type, so Script and Wire can search by Type values.
    /// </summary>
    static readonly MethodInfo GetComponent = typeof(GameObject).GetMethod("GetComponent");
    /// <summary>
    /// Engine.AddScene appends, so a second registration would add duplicate scenes; the flag keeps
    /// the menu at index 0 and the fight at index 1.
    /// </summary>
    static bool registered;

    public static void Register()
    {
        if (registered) { return; }
        registered = true;
        Engine.AddScene("SceneMenu", BuildMenu);
        Engine.AddScene("SceneFight", BuildFight);
    }

    public static void BuildMenu()
    {
        // Child relies on the stub's Transform.Find, which creates a missing child, so these calls
        // build the panel's labels as well as return them.
        Place("GameScriptMenu", 0, 0).AddComponent<GameScriptMenu>();
        GameObject panel = Place("Panel_Menu", 0, 0);
        Child(panel, "Label");
        Child(panel, "Label_Load").SetActive(false);
        Child(panel, "Label_Quit").SetActive(false);
        // The stub's GetComponent adds the SpriteRenderer here; alpha 0 leaves the torch light
        // invisible at start.
        Place("TorchFireLight", 0, 0).GetComponent<SpriteRenderer>().color = new Color(1f, 0.5f, 0f, 0f);
        // The menu has no prefab container, so GameObject fields are bound to scene objects only.
        Wire(null);
    }

    public static void BuildFight()
    {
        // The root is inactive, so the templates below never start, update or collide and are
        // never returned by Script; Find also skips this root by name.
        GameObject prefabs = Place("Prefabs", 0, 0);
        prefabs.SetActive(false);

        Place("GameScript", 0, 0).AddComponent<GameScript>();
        Place("nVar", 0, 0).AddComponent<nVar>();
        Place("PlayerScript", 0, 0).AddComponent<PlayerScript>();
        Place("Box_Status", 0, 0);
        Child(Place("Box_Gate", 1400, 120), "BGate");
        Place("Enemy", 0, 0).AddComponent<Enemy>();
        GameObject warrior = Place("Warrior", 0, 120);
        warrior.AddComponent<WarriorScript>();
        // A trigger box centred 100 above the warrior: with the warrior at y 120, it spans y 120
        // to 320 and x -50 to 50.
        Box(warrior, true, 0, 100, 100, 200);
        // Child returns Arm, so the arrowheads go under Player/Arm/ArmFocus; the second Child call
        // finds the ArmFocus that the first call created.
        GameObject arm = Child(Place("Player", 0, 250), "Arm");
        Child(Child(arm, "ArmFocus"), "ArrowHead_Fire");
        Child(Child(arm, "ArmFocus"), "ArrowHead_Frost");
        Child(arm, "ArmShoot").SetActive(false);
        Place("ArrowA", 0, 700);
        Place("PS", 0, 0);
        Place("Castle", 0, 120);
        Place("Stoneman", 0, 120).AddComponent<Script_Stoneman>();
        Place("Wizards", 0, 120).AddComponent<Script_Wizard>();
        Place("Ninja", 0, 120).AddComponent<Script_Ninja>();
        Place("Text_Damage_Store", 0, 0);
        GameObject stone = Place("Stone", 1900, 120);
        stone.tag = "RollingStone";
        Box(stone, true, 0, 80, 80, 160);
        // Both load bars start empty.
        Place("RollingStone_Load", 0, 0).GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
        Place("Thunderbolt_Load", 0, 0).GetComponent<UnityEngine.UI.Image>().fillAmount = 0f;
        GameObject menu = Place("Panel_Menu", 0, 0);
        menu.SetActive(false);
        foreach (string label in new[] { "Label_Save", "Label_Sound", "Label_Quit" }) { Child(menu, label).SetActive(false); }
        GameObject gameOver = Place("Panel_Game_Over", 0, 0);
        gameOver.SetActive(false);
        // Both end panels start fully transparent.
        gameOver.GetComponent<UnityEngine.UI.Image>().color = new Color(0.5f, 0f, 0f, 0f);
        Place("Panel_Game_Win", 0, 0).GetComponent<UnityEngine.UI.Image>().color = new Color(0f, 0.5f, 0.5f, 0f);

        // A solid 30 by 10 box, so arrows get OnCollisionEnter2D rather than trigger messages.
        // Pointing TheArrow at its own object lets Engine.Copy repoint it at each clone; the same
        // holds for Fire, Ice, Enemy_All, TextDamage and Ninja below.
        GameObject arrow = Prefab(prefabs, "Arrow", "Untagged", false, 0, 0, 30, 10);
        arrow.AddComponent<Arrow>().TheArrow = arrow;
        foreach (string kind in new[] { "Arrow_Normal", "Arrow_Fire", "Arrow_Frost" }) { Child(arrow, kind); }
        GameObject fire = Prefab(prefabs, "Fire_Burn", "Fire_Burn", true, 0, 80, 120, 160);
        fire.AddComponent<Fire_Burn>().Fire = fire;
        Child(fire, "Fire");
        GameObject ice = Prefab(prefabs, "Ice_Ground", "Ice_Ground", true, 0, 30, 20, 60);
        ice.AddComponent<Ice_Ground>().Ice = ice;
        Child(ice, "Ice1").SetActive(false);
        Child(ice, "Ice2").SetActive(false);
        GameObject enemy = Prefab(prefabs, "Enemy_All", "Enemy", false, 0, 0, 40, 40);
        enemy.AddComponent<EnemyScript>().Enemy_All = enemy;
        // TextDamage and TextExp are built alike, each with its own Text_Damage script and
        // Text_Red child.
        foreach (string text in new[] { "TextDamage", "TextExp" })
        {
            GameObject damage = Prefab(prefabs, text, "Untagged", false, 0, 0, 0, 0);
            damage.AddComponent<Text_Damage>().TextDamage = damage;
            Child(damage, "Text_Red");
        }
        // A width of 0 means Prefab adds no collider.
        Prefab(prefabs, "Block", "Untagged", false, 0, 0, 0, 0);
        GameObject slash = Prefab(prefabs, "TrapNinjaAttack_Ground", "TrapNinjaAttack_Ground", true, 0, 80, 80, 160);
        slash.AddComponent<TrapNinjaAttack>().Ninja = slash;
        Prefab(prefabs, "Trap_Ground", "Trap_Ground", true, 0, 80, 60, 160);
        Prefab(prefabs, "TrapNinja_Ground", "TrapNinja_Ground", true, 0, 80, 60, 160);
        Prefab(prefabs, "Thunderbolt", "Thunderbolt", true, 0, 80, 200, 160);
        Prefab(prefabs, "LevelupEffect", "Untagged", false, 0, 0, 0, 0);
        GameObject resource = Prefab(prefabs, "Text_Resource", "Untagged", false, 0, 0, 0, 0);
        foreach (string kind in new[] { "Wood", "Food", "Ore", "Gold" }) { Child(resource, kind).SetActive(false); }
        Child(resource, "Text");
        Wire(prefabs);
    }

    /// <summary>
    /// Active objects are found by GameObject.Find first; the fallback also reaches inactive ones
    /// outside Prefabs, such as hidden labels. In a path like "Panel_Menu/Label_Quit", each segment
    /// is searched at any depth under the previous match, and the first root in Engine.Roots order
    /// wins.
    /// </summary>
    public static GameObject Find(string nameOrPath)
    {
        GameObject found = GameObject.Find(nameOrPath);
        if (found != null) { return found; }
        string[] path = nameOrPath.Split('/');
        foreach (GameObject root in Engine.Roots)
        {
            if (root.name == "Prefabs") { continue; }
            found = Search(root, path[0]);
            for (int i = 1; found != null && i < path.Length; i++)
            {
                found = Search(found, path[i]);
            }
            if (found != null) { return found; }
        }
        return null;
    }

    public static Component Script(Type type)
    {
        foreach (GameObject root in Engine.Roots)
        {
            Component found = SearchScript(root, type);
            if (found != null) { return found; }
        }
        return null;
    }

    public static T Script<T>() where T : MonoBehaviour { return (T)Script(typeof(T)); }

    /// <summary>
    /// Searches depth-first, checking the object itself before its children, and includes inactive
    /// objects.
    /// </summary>
    static GameObject Search(GameObject obj, string name)
    {
        if (obj.name == name) { return obj; }
        foreach (Transform child in obj.transform)
        {
            GameObject found = Search(child.gameObject, name);
            if (found != null) { return found; }
        }
        return null;
    }

    /// <summary>
    /// Returns the first component of the type in depth-first order and skips inactive subtrees, so
    /// scripts under the inactive Prefabs root are never found.
    /// </summary>
    static Component SearchScript(GameObject obj, Type type)
    {
        if (!obj.activeInHierarchy) { return null; }
        Component found = (Component)GetComponent.MakeGenericMethod(type).Invoke(obj, null);
        foreach (Transform child in obj.transform)
        {
            if (found != null) { break; }
            found = SearchScript(child.gameObject, type);
        }
        return found;
    }

    static GameObject Place(string name, float x, float y)
    {
        // The stub's constructor registers the new object as a root.
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector2(x, y);
        return obj;
    }

    static GameObject Child(GameObject parent, string name) { return parent.transform.Find(name).gameObject; }

    /// <summary>
    /// Offset is measured from the object's position, and size is the full width and height;
    /// GetComponent adds the collider when it is missing.
    /// </summary>
    static void Box(GameObject obj, bool trigger, float x, float y, float width, float height)
    {
        BoxCollider2D box = obj.GetComponent<BoxCollider2D>();
        box.isTrigger = trigger;
        box.offset = new Vector2(x, y);
        box.size = new Vector2(width, height);
    }

    static GameObject Prefab(GameObject prefabs, string name, string tag, bool trigger, float x, float y, float width, float height)
    {
        GameObject prefab = Child(prefabs, name);
        prefab.tag = tag;
        // A non-positive width leaves the prefab without a collider.
        if (width > 0) { Box(prefab, trigger, x, y, width, height); }
        return prefab;
    }

    /// <summary>
    /// Fills every null public instance field of each collected script according to the field's
    /// type and name. Fields the builders already set are kept, and value-type fields box to
    /// non-null, so they are never touched.
    /// </summary>
    static void Wire(GameObject prefabs)
    {
        List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        foreach (GameObject root in Engine.Roots) { CollectScripts(root, scripts); }
        foreach (MonoBehaviour script in scripts)
        {
            // True for scripts on direct children of the Prefabs root; their GameObject fields are
            // bound only to other prefabs, never to scene objects.
            bool inPrefab = prefabs != null && script.transform.parent != null && script.transform.parent.gameObject == prefabs;
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(script) != null) { continue; }
                Type type = field.FieldType;
                if (type == typeof(GameObject))
                {
                    // A prefab with the field's name wins. Otherwise a scene script gets the scene
                    // object of that name, created empty if missing, so its field is never left
                    // null.
                    field.SetValue(script, Prefab(prefabs, field.Name) ?? (inPrefab ? null : Named(field.Name)));
                }
                else if (type == typeof(AudioMixer)) { field.SetValue(script, new AudioMixer()); }
                else if (typeof(MonoBehaviour).IsAssignableFrom(type)) { field.SetValue(script, Script(type)); }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    // Takes the component of the field's type from the object named like the
                    // field, creating that object first if needed.
                    field.SetValue(script, GetComponent.MakeGenericMethod(type).Invoke(Named(field.Name), null));
                }
            }
        }
    }

    /// <summary>
    /// Looks at direct children only, and gives null when the scene has no prefab container.
    /// </summary>
    static GameObject Prefab(GameObject prefabs, string name)
    {
        if (prefabs == null) { return null; }
        foreach (Transform child in prefabs.transform) { if (child.gameObject.name == name) { return child.gameObject; } }
        return null;
    }

    static GameObject Named(string name) { return Find(name) ?? new GameObject(name); }

    /// <summary>
    /// Children are added before their parent, inactive objects included, and only the first
    /// MonoBehaviour on each object is collected.
    /// </summary>
    static void CollectScripts(GameObject obj, List<MonoBehaviour> scripts)
    {
        foreach (Transform child in obj.transform) { CollectScripts(child.gameObject, scripts); }
        MonoBehaviour script = obj.GetComponent<MonoBehaviour>();
        if (script != null) { scripts.Add(script); }
    }
}
