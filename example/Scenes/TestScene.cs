/*
 * Builds the war-game scene from scratch: a canvas of counters, the player's base on negative x,
 * the AI's base mirrored on positive x, and the end-of-game objects between them. Unit templates
 * are made as live objects, configured, then turned into prefabs with Build.Prefab and handed to
 * the spawners. Some objects are shared: the wall UI pair is held by WallHp, Wall and Make, and
 * the five spawn points by all four player spawners. One live soldier and one fake per side start
 * on the field.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The war game: the player's Home (x -40) and the AI's EHome (x 40) face each other along the x
    /// axis, each with five spawn points, a rally point, a wall spot and a mine; the blast starts
    /// in the middle. The lose, win and draw panels, which stop time, each hold the button back to the
    /// main menu.
    /// </summary>
    public static void TestScene()
    {
        // The UI that End hides: the labels the counters find by name, and the two wall buttons.
        GameObject canvas = Build.Obj("Canvas");
        Build.Label("NumOfResource", "", canvas);
        Build.Label("Soldier", "士兵數:1", canvas).gameObject.AddComponent<Soldier>();
        Build.Label("FarmerNum", "", canvas).gameObject.AddComponent<FarmerNum>();
        Build.Label("HomeHp", "", canvas).gameObject.AddComponent<HomeHp>();
        WallHp wallHp = Build.Label("WallHp", "", canvas).gameObject.AddComponent<WallHp>();
        // The same two objects go to Wall and Make later, so all three scripts work on one pair;
        // bwallui starts hidden.
        wallHp.wallUI = Build.Obj("Make.wallUI", default(Vector3), null, canvas);
        wallHp.bwallui = Build.Obj("Make.bwallui", default(Vector3), null, canvas);
        wallHp.bwallui.SetActive(false);
        Build.Script<Resoure>();

        // The player's side.
        Home home = Build.Fill(Build.Script<Home>(new Vector3(-40, 0, 0), "Home"));
        Build.Body(home.gameObject, 3f);
        Build.Script<BackToMainMenu>(default(Vector3), null, home.LoseMenuUI);
        // The rally point carries its name as a tag as well.
        Build.Obj("gatherpo", new Vector3(-22, 0, 0), "gatherpo");
        Build.Body(Build.Script<Mine>(new Vector3(-40, 0, -15), "Mine").gameObject, 1f);
        GameObject[] spawns = new GameObject[5];
        // Spawn points at x -34 with z -8, -4, 0, 4, 8.
        for (int i = 0; i < 5; i++) spawns[i] = Build.Obj("InPo" + (i + 1), new Vector3(-34, 0, -8 + 4 * i));
        // These three prefabs are each handed to more than one spawner below.
        GameObject box = Build.Prefab(Unit<SoldierMove>("PlayU"));
        GameObject gbox = Build.Prefab(Unit<Guard>("PlayU"));
        GameObject fbox = Build.Prefab(Unit<Farmer>(null));
        // soldierNum is set to 10 here and 3 below before these objects become prefabs at the EBox
        // and KBox lines.
        GameObject ebox = Unit<SoldierMove>("PlayU");
        ebox.GetComponent<SoldierMove>().soldierNum = 10;
        GameObject kbox = Unit<SoldierMove>("PlayU");
        kbox.GetComponent<SoldierMove>().soldierNum = 3;
        // Given the shared wall UI first, then made the walll prefab.
        Wall wall = Build.Script<Wall>();
        Build.Body(wall.gameObject, 3f);
        wall.wallUI = wallHp.wallUI;
        wall.bwallui = wallHp.bwallui;

        Make make = Build.Script<Make>();
        make.InPo = spawns[0]; make.InPo2 = spawns[1]; make.InPo3 = spawns[2]; make.InPo4 = spawns[3]; make.InPo5 = spawns[4];
        make.Box = box;
        make.GBox = gbox;
        make.FBox = fbox;
        make.EBox = Build.Prefab(ebox);
        make.KBox = Build.Prefab(kbox);
        // The wall spot lies between Home (x -40) and the rally point (x -22).
        make.wallPo = Build.Obj("wallPo", new Vector3(-30, 0, 0));
        make.walll = Build.Prefab(wall.gameObject);
        make.wallUI = wallHp.wallUI;
        make.bwallui = wallHp.bwallui;
        MakeFarmer makeFarmer = Build.Script<MakeFarmer>();
        makeFarmer.InPo = spawns[0]; makeFarmer.InPo2 = spawns[1]; makeFarmer.InPo3 = spawns[2]; makeFarmer.InPo4 = spawns[3]; makeFarmer.InPo5 = spawns[4];
        makeFarmer.Box = fbox;
        MakeGuard makeGuard = Build.Script<MakeGuard>();
        makeGuard.InPo = spawns[0]; makeGuard.InPo2 = spawns[1]; makeGuard.InPo3 = spawns[2]; makeGuard.InPo4 = spawns[3]; makeGuard.InPo5 = spawns[4];
        makeGuard.Box = gbox;
        MakeMore makeMore = Build.Script<MakeMore>();
        makeMore.InPo = spawns[0]; makeMore.InPo2 = spawns[1]; makeMore.InPo3 = spawns[2]; makeMore.InPo4 = spawns[3]; makeMore.InPo5 = spawns[4];
        makeMore.Box = box;
        Build.Script<MoveButton>();
        // A live soldier already at the rally point when the scene starts.
        Unit<SoldierMove>("PlayU", new Vector3(-22, 0, 0));
        // The fake's target is a prefab tagged PlayU, like the player's units.
        Build.Script<Fake>(new Vector3(-26, 0, 0)).FakeTarget = Build.Prefab(Build.Script<FakeTarget>(default(Vector3), "PlayU").gameObject);

        // The AI's side.
        EHome eHome = Build.Script<EHome>(new Vector3(40, 0, 0), "EHome");
        Build.Body(eHome.gameObject, 3f);
        eHome.WinMenuUI = Build.Obj("EHome.WinMenuUI");
        eHome.WinMenuUI.SetActive(false);
        Build.Script<BackToMainMenu>(default(Vector3), null, eHome.WinMenuUI);
        Build.Obj("egatherPo", new Vector3(22, 0, 0), "egatherPo");
        Build.Body(Build.Script<EMine>(new Vector3(40, 0, -15), "EMine").gameObject, 1f);
        GameObject[] lanes = new GameObject[5];
        // Mirror of the player's spawn points: x 34, z -8 to 8.
        for (int i = 0; i < 5; i++) lanes[i] = Build.Obj("EHome.InPo" + (i + 1), new Vector3(34, 0, -8 + 4 * i));
        eHome.InPo = lanes[0]; eHome.InPo2 = lanes[1]; eHome.InPo3 = lanes[2]; eHome.InPo4 = lanes[3]; eHome.InPo5 = lanes[4];
        // esnum is 1 for the soldier, 2 for the guard and 10 for the squad prefab.
        GameObject esoldier = Unit<ESoldier>("EnemyU");
        esoldier.GetComponent<ESoldier>().esnum = 1;
        eHome.Box = Build.Prefab(esoldier);
        GameObject eguard = Unit<EGuard>("EnemyU");
        eguard.GetComponent<EGuard>().esnum = 2;
        eHome.GBox = Build.Prefab(eguard);
        GameObject esquad = Unit<ESoldier>("EnemyU");
        esquad.GetComponent<ESoldier>().esnum = 10;
        eHome.EBox = Build.Prefab(esquad);
        eHome.Farmer = Build.Prefab(Unit<EFarmer>(null));
        eHome.wallPo = Build.Obj("EHome.wallPo", new Vector3(30, 0, 0));
        // The body is added before the wall becomes the walll prefab.
        eHome.walll = Build.Prefab(Build.Body(Build.Script<EWall>().gameObject, 3f).gameObject);
        // A live enemy soldier at the AI's rally point, x 22.
        Unit<ESoldier>("EnemyU", new Vector3(22, 0, 0)).GetComponent<ESoldier>().esnum = 1;
        Build.Script<EFake>(new Vector3(26, 0, 0)).FakeTarget = Build.Prefab(Build.Script<EFakeTarget>(default(Vector3), "EnemyU").gameObject);

        // The end: the blast grows from the middle over the AllHp objects to Think.
        End end = Build.Script<End>();
        // The blast's start point is the origin, midway between the two homes.
        end.endpo = Build.Obj("End.endpo", new Vector3(0, 0, 0));
        // EndCube is given its radius-1 body before becoming the prefab End copies.
        end.endcube = Build.Prefab(Build.Body(Build.Script<EndCube>().gameObject, 1f).gameObject);
        end.ui = canvas;
        // The two AllHp objects sit at z 12 and -12, with Think further out at z 24.
        Build.Body(Build.Script<AllHp>(new Vector3(0, 0, 12)).gameObject, 0.5f);
        Build.Body(Build.Script<AllHp>(new Vector3(0, 0, -12)).gameObject, 0.5f);
        // Fill supplies Think's hidden DrawMenuUI, which the back button then goes under.
        Think think = Build.Fill(Build.Script<Think>(new Vector3(0, 0, 24)));
        Build.Body(think.gameObject, 1f);
        Build.Script<BackToMainMenu>(default(Vector3), null, think.DrawMenuUI);

        // MoveCamera's Camera field points at its own object, which carries the Camera component.
        MoveCamera moveCamera = Build.Script<MoveCamera>(new Vector3(0, 30, -30));
        moveCamera.gameObject.AddComponent<Camera>();
        moveCamera.Camera = moveCamera.gameObject;
        Build.Script<Sun>(new Vector3(0, 50, 0)).gameObject.AddComponent<Light>();
    }

    /// <summary>A unit: the script on an object named after it, walking by a NavMeshAgent, with a trigger body.</summary>
    static GameObject Unit<T>(string tag, Vector3 position = default(Vector3)) where T : MonoBehaviour, new()
    {
        // Named after T and tagged unless tag is null; the agent and a 0.5 trigger sphere go on
        // the same object.
        GameObject go = Build.Script<T>(position, tag).gameObject;
        go.AddComponent<NavMeshAgent>();
        Build.Body(go, 0.5f);
        return go;
    }
}
