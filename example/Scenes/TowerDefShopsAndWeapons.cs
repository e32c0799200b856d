using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The tower defence scene's shops and weapons: the in-run shop (its labels in the S shop panel),
    /// the lasting shop (its upgrade menu in the same panel, the weapon menu and buy buttons under it),
    /// the weapons on the tower, each hidden until bought, save and load, and the boss spawner at the
    /// middle spawner.
    /// The ground is a huge sphere below the field, so that bombs and missiles burst where they land.
    /// </summary>
    static void TowerDefShopsAndWeapons()
    {
        GameObject tower = GameObject.Find("PlayerTower");
        GameObject bullet = GameObject.Find("TowerGun").GetComponent<TowerGun>().gunbullet;
        GameObject burst = bullet.GetComponent<TowerBullet>().explode;
        GameObject shopPanel = GameObject.Find("ShopMenu").GetComponent<ShopMenu>().shopMenuUI;
        TowerSpawn spawn = GameObject.Find("TowerSpawn").GetComponent<TowerSpawn>();

        Build.Body(Build.Script<GroundTriger>(new Vector3(0, -10000, 0)).gameObject, 10000f);
        // The air wall is where robots and bombers leaving the field are destroyed too.
        foreach (GameObject go in World.Objects)
            if (go.GetComponent<TowerAirWall>() != null) go.AddComponent<KillRobot>();
        // Enemies that touch a robot draw every enemy to it.
        foreach (FieldInfo f in typeof(TowerSpawn).GetFields())
            if (f.Name.StartsWith("enemy")) ((GameObject)f.GetValue(spawn)).AddComponent<FindRobot>();

        TowerShop shop = Build.Fill(Build.Script<TowerShop>());
        Labels(shop, shopPanel, "50 G  LV:1");
        shop.txt6.text = "50 G";

        ETowerShop eshop = Build.Script<ETowerShop>();
        eshop.autogun1 = AutoGunTurret("autogun1", new Vector3(-4, 1, 0), tower, bullet);
        eshop.autogun2 = AutoGunTurret("autogun2", new Vector3(4, 1, 0), tower, bullet);
        eshop.shockwave = Build.Script<TowerShock>(Vector3.zero, null, tower).gameObject;
        eshop.shockwave.GetComponent<TowerShock>().rox = 360;
        Build.Body(eshop.shockwave, 12f);
        eshop.energytank = EnergyTank(tower);
        eshop.bomber = BomberBase(tower, burst);
        eshop.Missiles = Launcher(tower);
        eshop.ElectromagneticGun = EmGun(tower);
        eshop.SpawnRobot = RobotBase(tower, burst);
        eshop.MorePlayerGun = Build.Obj("MorePlayerGun", new Vector3(0, 2, 0), null, tower);
        eshop.MorePlayerGun.AddComponent<TowerGun>().gunbullet = bullet;
        eshop.MorePlayerGun.AddComponent<PlayerGunRotate>();
        eshop.upmenu = Build.Obj("ETowerShop.upmenu", Vector3.zero, null, shopPanel);
        eshop.buyweaponmenu = Build.Obj("ETowerShop.buyweaponmenu", Vector3.zero, null, eshop.upmenu);
        eshop.buyweaponmenu.SetActive(false);
        Build.Fill(eshop);
        Labels(eshop, eshop.upmenu, "50 MSG  LV:1");
        GameObject[] buttons = { eshop.autogunbutton, eshop.buyShockButton, eshop.buyenergybeambutton, eshop.bombbutton,
            eshop.buyMissilesBtn, eshop.buyElectromagneticGunBtn, eshop.buyRobotBtm, eshop.UnlockExplodeBtn,
            eshop.UnlockLaserBtn, eshop.UnlockEnemyExplodeBtn };
        foreach (GameObject b in buttons)
        {
            b.transform.SetParent(eshop.buyweaponmenu.transform);
            b.SetActive(true);
        }

        TowerSaveData save = Build.Script<TowerSaveData>();
        foreach (FieldInfo f in typeof(TowerSaveData).GetFields(BindingFlags.Instance | BindingFlags.Public))
            f.SetValue(save, typeof(ETowerShop).GetField(f.Name).GetValue(eshop));
        Build.Script<TowerLoadData>();

        SpawnBoss bosses = Build.Script<SpawnBoss>(spawn.transform.position);
        bosses.transform.rotation = spawn.transform.rotation;
        GameObject explode = spawn.enemy1.GetComponent<TowerEnemy>().Explode;
        bosses.Boss1 = Boss(1, explode, true, false, false);
        bosses.Boss2 = Boss(2, explode, false, true, false);
        bosses.Boss3 = Boss(3, explode, false, false, true);
        bosses.Boss4 = Boss(4, explode, true, true, true);
    }

    /// <summary>Hangs a shop's labels in its panel, each showing the starting price the scene's text held.</summary>
    static void Labels(Component shop, GameObject panel, string text)
    {
        foreach (FieldInfo f in shop.GetType().GetFields())
        {
            Text label = f.GetValue(shop) as Text;
            if (label == null) continue;
            label.transform.SetParent(panel.transform);
            label.text = text;
        }
    }

    /// <summary>An auto gun on the tower: a turret that sees the enemies near it and turns to them, with a spinning barrel.</summary>
    static GameObject AutoGunTurret(string name, Vector3 at, GameObject tower, GameObject bullet)
    {
        GameObject turret = Build.Obj(name, at, null, tower);
        turret.AddComponent<findenemy>();
        Build.Body(turret, 48f);
        AutoGun gun = Build.Script<AutoGun>(at, null, turret);
        gun.gunbullet = bullet;
        gun.gameObject.AddComponent<GunRotate>();
        return turret;
    }

    /// <summary>The energy tank, 25 units ahead of the tower: its beam is a sphere that grows to reach the tower and the spawners' edge.</summary>
    static GameObject EnergyTank(GameObject tower)
    {
        TowerLaser tank = Build.Script<TowerLaser>(new Vector3(0, 0, 25), null, tower);
        TowerBeam beam = Build.Script<TowerBeam>();
        beam.rox = 360;
        beam.gameObject.AddComponent<TowerLaserBeam>();
        Build.Body(beam.gameObject, 5f);
        tank.laserBeam = Build.Prefab(beam.gameObject);
        return tank.gameObject;
    }

    /// <summary>The bomber base, 20 units up: bombers fly out ahead, dropping bombs that fall and burst on the ground.</summary>
    static GameObject BomberBase(GameObject tower, GameObject burst)
    {
        SpawnBomber spawner = Build.Script<SpawnBomber>(new Vector3(0, 20, 0), null, tower);
        Bomber bomber = Build.Script<Bomber>();
        Build.Body(bomber.gameObject, 1f);
        bomber.gameObject.AddComponent<BombDrop>().bomb = Bomb(burst);
        bomber.Laser = Build.Script<TowerBomberBeam>(new Vector3(0, -1, 0), null, bomber.gameObject).gameObject;
        bomber.Laser.GetComponent<TowerBomberBeam>().rox = 360;
        bomber.Laser.SetActive(false);
        spawner.spawnBomb = Build.Prefab(bomber.gameObject);
        return spawner.gameObject;
    }

    static GameObject Bomb(GameObject burst)
    {
        TowerBomb bomb = Build.Script<TowerBomb>();
        bomb.explo = burst;
        bomb.gameObject.AddComponent<Rigidbody>();
        Build.Body(bomb.gameObject, 0.5f);
        return Build.Prefab(bomb.gameObject);
    }

    /// <summary>The missile launcher, 30 units up, aimed down at the ground 40 units ahead; missiles burst into nukes.</summary>
    static GameObject Launcher(GameObject tower)
    {
        MissileLauncher launcher = Build.Script<MissileLauncher>(new Vector3(0, 30, 0), null, tower);
        launcher.transform.rotation = Quaternion.Euler(36.87f, 0, 0);
        Missiles missile = Build.Script<Missiles>();
        Build.Body(missile.gameObject, 0.5f);
        TowerNuke nuke = Build.Script<TowerNuke>();
        nuke.gameObject.AddComponent<AutoDestory>();
        Build.Body(nuke.gameObject, 2f);
        missile.explo = Build.Prefab(nuke.gameObject);
        launcher.Missiles = Build.Prefab(missile.gameObject);
        return launcher.gameObject;
    }

    /// <summary>The electromagnetic gun on the tower; its slug is wide, as it travels over 6 units a frame.</summary>
    static GameObject EmGun(GameObject tower)
    {
        ElectromagneticGun gun = Build.Script<ElectromagneticGun>(new Vector3(0, 3, 0), null, tower);
        ElectromagneticBullet slug = Build.Script<ElectromagneticBullet>();
        Build.Body(slug.gameObject, 4f);
        gun.gunbullet = Build.Prefab(slug.gameObject);
        return gun.gameObject;
    }

    /// <summary>The robot base at the tower: robots tagged Robot walk at the enemies with a laser sword held ahead.</summary>
    static GameObject RobotBase(GameObject tower, GameObject burst)
    {
        SpawnRobot spawner = Build.Script<SpawnRobot>(new Vector3(0, 0, 4), null, tower);
        TowerRobot robot = Build.Script<TowerRobot>(Vector3.zero, "Robot");
        robot.gameObject.AddComponent<NavMeshAgent>();
        robot.anim = robot.gameObject.AddComponent<Animator>();
        Build.Body(robot.gameObject, 1f);
        Build.Body(Build.Script<LaserSword>(new Vector3(0, 0, 1.5f), null, robot.gameObject).gameObject, 1f);
        robot.bomb = Bomb(burst);
        spawner.Robot = Build.Prefab(robot.gameObject);
        return spawner.gameObject;
    }

    /// <summary>
    /// A boss: an enemy of the tower, bigger and stronger the later it comes, with the boss parts asked
    /// for. The spider's attack clip plays on a loop, setting canfire at its end every 2 s.
    /// </summary>
    static GameObject Boss(int n, GameObject explode, bool spider, bool beam, bool healer)
    {
        GameObject go = Build.Obj("Boss" + n, Vector3.zero, "Enemy");
        go.AddComponent<NavMeshAgent>();
        Build.Body(go, 2.5f);
        TowerEnemy e = go.AddComponent<TowerEnemy>();
        e.anim = go.AddComponent<Animator>();
        e.hp = 5000f * n;
        e.atk = 200 * n;
        e.batk = 20 * n;
        e.coin1 = 1000 * n;
        e.coin2 = 100 * n;
        e.moveingSpeed = 2f;
        e.Explode = explode;
        go.AddComponent<FindRobot>();
        if (spider)
        {
            SpiderBullet shot = Build.Script<SpiderBullet>();
            Build.Body(shot.gameObject, 1f);
            go.AddComponent<SpiderShoot>().spiderbullet = Build.Prefab(shot.gameObject);
            e.anim.Play("Attack");
            e.anim.AddEvent("Attack", 2f, boss =>
            {
                boss.GetComponent<SpiderShoot>().canfire = true;
                Animator clip = boss.GetComponent<Animator>();
                clip.Play("");
                clip.Play("Attack");
            });
        }
        if (beam) Build.Body(Build.Script<TowerBossBeam>(new Vector3(0, 0, 4), null, go).gameObject, 3f);
        if (healer) Build.Body(Build.Script<TowerHealEnemy>(Vector3.zero, null, go).gameObject, 15f);
        return Build.Prefab(go);
    }
}
