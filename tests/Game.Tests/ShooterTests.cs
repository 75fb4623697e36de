/*
 * Exercises the prototype shooter scripts on PrototypeLevel01 by adding objects with chosen
 * components and stepping time with Driver commands. Prototype loads the scene and puts the main
 * camera at y=20 with a 90-degree x rotation, so it looks straight down. Add places each object on
 * the y=0 plane and returns one of its components. Copies finds spawned objects by Unity's
 * "(Clone)" name suffix.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShooterTests
{
    static void Prototype()
    {
        MenuTests.Start("PrototypeLevel01");
        Driver.Do("set \"Main Camera\" Transform.position 0,20,0");
        Driver.Do("set \"Main Camera\" Transform.rotation 90,0,0");
    }

    static T Add<T>(string name, string components, float x = 0, float z = 0) where T : Component
    {
        // The object has to exist before GameObject.Find runs. x and z set the position, and y is
        // always 0.
        Driver.Do("add " + name + " " + components);
        GameObject go = GameObject.Find(name);
        go.transform.position = new Vector3(x, 0, z);
        return go.GetComponent<T>();
    }

    static GameObject[] Copies(string name)
    {
        return Engine.Objects.Where(o => o.name == name + "(Clone)").ToArray();
    }

    [Fact]
    public void PlayerTurnsSpeedsUpMovesAndShootsTowardTheMouse()
    {
        Prototype();
        Player player = Add<Player>("Player", "CharacterController Player");
        Driver.Do("key D 1");
        // Holding D for one second turns the player to face +x. Holding W afterwards brings
        // moveSpeed to 5 and carries the player 2.5 units along x.
        Assert.Equal(1, player.transform.forward.x, 2);
        Driver.Do("key W 1");
        Assert.Equal(5, player.moveSpeed, 1);
        Assert.Equal(2.5f, player.transform.position.x, 1);
        Assert.Equal(0, player.transform.position.y);
        Assert.False(Screen.showCursor);
        Driver.Do("mouse 540 960");
        Driver.Do("key Space");
        Rigidbody shot = Copies("projectile").Single().rigidbody;
        // The shot's x speed is the player's moveSpeed plus projectileSpeed. The negative sign
        // sends it along -x.
        Assert.Equal(-(player.moveSpeed + player.projectileSpeed), shot.velocity.x, 1);
        Driver.Do("wait 5");
        Assert.Empty(Copies("projectile"));
        player.health = 50;
        Driver.Do("wait 0.02");
        // At health 50 the drawn widths are 100, 200 and 64. The 64-pixel texture's rect starts 32
        // pixels, half its size, before 540 and 960 on each axis.
        Assert.Equal(new[] { 100f, 200f, 64f }, MenuTests.Drawn("texture").Select(e => e.rect.width));
        Assert.Equal(new Rect(508, 928, 64, 64), MenuTests.Drawn("texture")[2].rect);
        player.health = 0;
        Assert.Contains("scene: MainMenu (#0)", Driver.Do("wait 0.02"));
    }

    [Fact]
    public void PlayerSpeedStaysBetweenZeroAndMax()
    {
        Prototype();
        Player player = Add<Player>("Player", "CharacterController Player");
        // Three seconds of UpArrow reach maxSpeed and no further. Three seconds without input
        // bring the speed back to 0 and not below.
        Driver.Do("key UpArrow 3");
        Assert.Equal(player.maxSpeed, player.moveSpeed);
        Driver.Do("wait 3");
        Assert.Equal(0, player.moveSpeed);
    }

    [Fact]
    public void EnemyChasesUntilInRangeThenShootsAtItsRateAndDiesIntoACorpse()
    {
        Prototype();
        Add<Transform>("Player", "Collider", 0, 0);
        Enemy enemy = Add<Enemy>("Enemy", "Rigidbody Collider Enemy", 10, 0);
        Driver.Do("wait 0.02");
        // Starting 10 units along +x from the player, the enemy heads along -x at its moveSpeed.
        // It fires nothing at first, and two shots exist after four more seconds.
        Assert.Equal(-enemy.moveSpeed, enemy.rigidbody.velocity.x, 3);
        Assert.Equal(-1, enemy.transform.forward.x, 3);
        Assert.Empty(Copies("projectile"));
        Driver.Do("wait 1");
        Driver.Do("wait 3");
        Assert.Equal(2, Copies("projectile").Length);
        enemy.health = 0;
        // The velocity is recorded before the death step so the corpse's velocity can be compared
        // with it.
        Vector3 velocity = enemy.rigidbody.velocity;
        Driver.Do("wait 0.02");
        Assert.Null(GameObject.Find("Enemy"));
        Assert.Equal(velocity.x, Copies("deadEnemy").Single().rigidbody.velocity.x);
    }

    [Fact]
    public void DeadEnemyLeavesAnExplosionAfterThreeSeconds()
    {
        Prototype();
        Add<EnemyDead>("Corpse", "EnemyDead", 4, 2);
        // The waits of 2.9 s and a further 0.2 s bracket the corpse's three-second lifetime.
        Driver.Do("wait 2.9");
        Assert.NotNull(GameObject.Find("Corpse"));
        Driver.Do("wait 0.2");
        Assert.Null(GameObject.Find("Corpse"));
        Assert.Equal(4, Copies("explosion").Single().transform.position.x);
    }

    [Fact]
    public void SpawnerPlacesAnEnemyOnTheCircleEverySpawnRateSeconds()
    {
        Prototype();
        Add<EnemySpawner>("Spawner", "EnemySpawner");
        Driver.Do("wait 3.1");
        GameObject[] enemies = Copies("enemy");
        // After 3.1 seconds there are two enemies, each 20 units from the origin.
        Assert.Equal(2, enemies.Length);
        Assert.All(enemies, e => Assert.Equal(20, Vector3.Distance(e.transform.position, Vector3.zero), 3));
    }

    [Fact]
    public void SeekerHeadsForThePlayer()
    {
        Prototype();
        Add<Transform>("Player", "Collider", 0, 0);
        Seeker seeker = Add<Seeker>("Seeker", "Seeker", 0, -10);
        Driver.Do("wait 1");
        // Starting at z=-10, the seeker ends at z=-5, so it covers 5 units toward the player in
        // one second.
        Assert.Equal(-5, seeker.transform.position.z, 1);
    }

    [Fact]
    public void TopDownMovesFacesTheMouseAndFires()
    {
        Prototype();
        TopDown tank = Add<TopDown>("Tank", "CharacterController TopDown");
        // A, S and W are held during one second of D. The tank ends near (10, 10) on x and z, and
        // Held is cleared so later steps see no keys.
        Engine.Held.Add(KeyCode.A);
        Engine.Held.Add(KeyCode.S);
        Engine.Held.Add(KeyCode.W);
        Driver.Do("key D 1");
        Engine.Held.Clear();
        Assert.Equal((10f, 10f), ((float)System.Math.Round(tank.transform.position.x), (float)System.Math.Round(tank.transform.position.z)));
        // The 100-by-100 collider is added and the tank is moved back to the origin before aiming.
        // Mouse 1080 960 turns it to +x. A tap at 540 192 turns it to +z and fires a shot moving
        // along z at projectileSpeed.
        Add<Transform>("Ground", "Collider").transform.localScale = new Vector3(100, 1, 100);
        tank.transform.position = Vector3.zero;
        Driver.Do("mouse 1080 960");
        Driver.Do("wait 0.02");
        Assert.Equal(1, tank.transform.forward.x, 3);
        Driver.Do("tap 540 192");
        Assert.Equal(1, tank.transform.forward.z, 3);
        Assert.Equal(tank.projectileSpeed, Copies("projectile").Single().rigidbody.velocity.z, 1);
    }

    [Fact]
    public void DiverTestLoadsTheFirstSceneWithoutAir()
    {
        Prototype();
        DiverPlayerTest diver = Add<DiverPlayerTest>("Diver", "CharacterController DiverPlayerTest");
        Driver.Do("wait 0.02");
        // Air is set to zero after one step, and the next step loads MainMenu.
        diver.air = 0;
        Assert.Contains("scene: MainMenu (#0)", Driver.Do("wait 0.02"));
    }
}
