using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The space fighter: the ship below the field facing +z with its guns and hidden escorts, the
    /// nine lanes above the field facing the ship, the patrol waypoints, the air wall around the field,
    /// the labels, the boss bar, and the prefabs that Spawn and the guns copy. The lose menu and the
    /// win panel, which stop time, each hold the button back to the main menu.
    /// </summary>
    public static void Fighter()
    {
        Quaternion down = Quaternion.Euler(0, 180, 0);

        // Prefabs: explosion, pickups, bullets, bomb, portal.
        GameObject burst = FiPrefab<explode>("explode", 0f);
        GameObject hpItem = FiPrefab<ITEM>("hpItem", 1f);
        hpItem.GetComponent<ITEM>().itemtype = 1;
        GameObject upItem = FiPrefab<ITEM>("upItem", 1f);
        upItem.GetComponent<ITEM>().itemtype = 2;
        GameObject shot = FiPrefab<bullet>("bullet", 0.3f);
        GameObject chaseShot = FiPrefab<Chasebullet>("Chasebullet", 0.3f);
        chaseShot.AddComponent<NavMeshAgent>().speed = 20f;
        GameObject enemyShot = FiPrefab<enemyBullet>("enemyBullet", 0.3f);
        enemyShot.GetComponent<enemyBullet>().zs = 10;
        GameObject bomb = FiPrefab<Bomb>("Bomb", 20f);
        GameObject portal = FiPrefab<Portal>("Portal", 2f);

        // The ship, its three guns, the two escorts with their homing guns.
        fighter ship = Build.Script<fighter>(new Vector3(0, 0, -8), "Player");
        Build.Body(ship.gameObject, 1f);
        ship.anim = ship.gameObject.AddComponent<Animator>();
        FiGun("fighterGun", new Vector3(0, 0, -6.5f), 1, ship.gameObject, shot);
        ship.gun2 = FiGun("gun2", new Vector3(-1, 0, -7), 2, ship.gameObject, shot);
        ship.gun3 = FiGun("gun3", new Vector3(1, 0, -7), 3, ship.gameObject, shot);
        ship.fighter1 = FiEscort("fighter1", new Vector3(-3, 0, -9), 2, ship.gameObject, chaseShot);
        ship.fighter2 = FiEscort("fighter2", new Vector3(3, 0, -9), 3, ship.gameObject, chaseShot);
        ship.boom = bomb;
        Build.Fill(ship);
        Build.Script<BackToMainMenu>(default(Vector3), null, ship.losemenu);

        // The labels the UI scripts find by name.
        Build.Label("HPUi");
        Build.Script<HPUI>();
        Build.Script<BombUi>().gameObject.AddComponent<Text>();
        Build.Script<AutoShootUi>().gameObject.AddComponent<Text>();
        Build.Label("BossName");
        Build.Script<BossHp>();
        BossUi bar = Build.Script<BossUi>();
        bar.sl = bar.gameObject.AddComponent<Slider>();
        bar.gameObject.SetActive(false);

        // The waves: lanes sp (middle), sp2..sp5 to the left, sp6..sp9 to the right.
        Spawn spawn = Build.Script<Spawn>();
        GameObject[] lanes = new GameObject[9];
        float[] laneX = { 0, -5, -10, -15, -20, 5, 10, 15, 20 };
        for (int i = 0; i < 9; i++)
        {
            lanes[i] = Build.Obj(i == 0 ? "sp" : "sp" + (i + 1), new Vector3(laneX[i], 0, 16));
            lanes[i].transform.rotation = down;
        }
        spawn.sp = lanes[0]; spawn.sp2 = lanes[1]; spawn.sp3 = lanes[2]; spawn.sp4 = lanes[3]; spawn.sp5 = lanes[4];
        spawn.sp6 = lanes[5]; spawn.sp7 = lanes[6]; spawn.sp8 = lanes[7]; spawn.sp9 = lanes[8];
        spawn.bosspo = Build.Obj("bosspo", new Vector3(0, 0, 10));
        spawn.bosspo2 = Build.Obj("bosspo2", new Vector3(0, 0, 18));
        spawn.bossui = bar.gameObject;
        spawn.setlevel = 0;
        Build.Fill(spawn);
        Build.Script<BackToMainMenu>(default(Vector3), null, spawn.win);

        // Patrol route: across the top, down the right, back across, then out below the field.
        Vector3[] route = { new Vector3(-15, 0, 8), new Vector3(15, 0, 8), new Vector3(15, 0, 0), new Vector3(-15, 0, 0), new Vector3(0, 0, -18) };
        Transform[] po = new Transform[5];
        for (int i = 0; i < 5; i++)
        {
            GameObject p = Build.Obj("po" + i, route[i]);
            p.AddComponent<movepo>();
            Build.Body(p, 0.5f);
            po[i] = p.transform;
        }
        GameObject[] ufos = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            ufos[i] = FiPrefab<EnemyAiMove>(i == 0 ? "ufo" : "ufo" + (i + 1), 1f);
            ufos[i].tag = "EnemyU";
            ufos[i].AddComponent<NavMeshAgent>().speed = 4f;
            EnemyAiMove e = ufos[i].GetComponent<EnemyAiMove>();
            e.po0 = po[0]; e.po1 = po[1]; e.po2 = po[2]; e.po3 = po[3]; e.po4 = po[4];
            e.luck = i == 4 ? 1 : 0;
            e.upItem = upItem; e.hpItem = hpItem; e.explode = burst;
            GameObject gun = Build.Obj("enemyGun", default(Vector3), null, ufos[i]);
            gun.AddComponent<enemyGun>().bullet = enemyShot;
            Build.Prefab(gun);
        }
        spawn.ufo = ufos[0]; spawn.ufo2 = ufos[1]; spawn.ufo3 = ufos[2]; spawn.ufo4 = ufos[3]; spawn.ufo5 = ufos[4];

        // The chaser.
        spawn.EF = FiPrefab<EnemyFighterAi>("EF", 1f);
        spawn.EF.tag = "EnemyU";
        spawn.EF.AddComponent<NavMeshAgent>().speed = 5f;
        EnemyFighterAi ef = spawn.EF.GetComponent<EnemyFighterAi>();
        ef.upItem = upItem; ef.hpItem = hpItem; ef.explode = burst;

        // The bosses fly from bosspo2 to bosspo.
        spawn.boss = FiBoss("boss", 0, 1, spawn, portal);
        spawn.bosS2 = FiBoss("bosS2", 0, 2, spawn, portal);
        spawn.boss3 = FiBoss("boss3", 1, 0, spawn, portal);

        // The alien: hp in Boss, a burst gun, and a beam below it.
        GameObject alien = FiPrefab<Alien>("Alien", 2.5f);
        alien.tag = "EnemyU";
        alien.AddComponent<Boss>();
        alien.GetComponent<Alien>().upItem = upItem;
        alien.GetComponent<Alien>().hpItem = hpItem;
        GameObject alienGun = Build.Obj("AlienGun", default(Vector3), null, alien);
        alienGun.AddComponent<AlienGun>().bullet = enemyShot;
        GameObject beam = Build.Obj("BossBeam", new Vector3(0, 0, 5), null, alien);
        beam.AddComponent<BossBeam>();
        Build.Body(beam, 1f);
        Build.Prefab(alienGun);
        Build.Prefab(beam);
        spawn.Alien = alien;

        // The air wall: four large spheres whose near sides lie just outside the field.
        Vector3[] walls = { new Vector3(0, 0, 70), new Vector3(0, 0, -70), new Vector3(80, 0, 0), new Vector3(-80, 0, 0) };
        foreach (Vector3 w in walls)
        {
            Build.Body(Build.Script<AirWall>(w).gameObject, 50f);
        }
    }

    static GameObject FiPrefab<T>(string name, float radius) where T : Component, new()
    {
        GameObject go = Build.Prefab(Build.Obj(name));
        go.AddComponent<T>();
        if (radius > 0) Build.Body(go, radius);
        return go;
    }

    static GameObject FiGun(string name, Vector3 position, int level, GameObject ship, GameObject shot)
    {
        GameObject go = Build.Obj(name, position, null, ship);
        fighterGun gun = go.AddComponent<fighterGun>();
        gun.IsGunOn = level;
        gun.gunbullet = shot;
        return go;
    }

    static GameObject FiEscort(string name, Vector3 position, int level, GameObject ship, GameObject shot)
    {
        GameObject go = Build.Obj(name, position, null, ship);
        chaseGun gun = Build.Obj("chaseGun", position + new Vector3(0, 0, 0.5f), null, go).AddComponent<chaseGun>();
        gun.IsGunOn = level;
        gun.gunbullet = shot;
        go.SetActive(false);
        return go;
    }

    static GameObject FiBoss(string name, int bosstype, int bosstrtype, Spawn spawn, GameObject portal)
    {
        GameObject go = FiPrefab<boss2>(name, 2.5f);
        go.tag = "EnemyU";
        go.AddComponent<NavMeshAgent>().speed = 3f;
        boss2 b = go.GetComponent<boss2>();
        b.bosstype = bosstype;
        b.bosstrtype = bosstrtype;
        b.po0 = spawn.bosspo.transform;
        b.bossui = spawn.bossui;
        b.winmenu = spawn.win;
        b.portal = portal;
        return go;
    }
}
