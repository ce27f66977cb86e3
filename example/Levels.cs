/*
 * Fills Engine.Levels with the two level builders, the menu as level 0 and the road as level 1. A
 * builder runs when the engine loads that level, after every object not marked kept is destroyed.
 * Each builder makes a fresh camera and then wires its scripts together by handing objects and
 * components to each other's fields. Objects made with GameObject.Prefab stay out of the level
 * until a script clones them, and Instantiate repoints the clone's own references at the clone.
 */
using UnityEngine;

// The host's part: the two levels, built from the scripts as the editor would hold them.
public static class Levels
{
    public static void Register()
    {
        // These keys are the numbers used elsewhere: the start button's LoadLevelNumber 1 leads to
        // Road, and the player's LoadLevelNumberOnDeath 0 leads back to Menu.
        Engine.Levels[0] = Menu;
        Engine.Levels[1] = Road;
    }

    /// <summary>
    /// Every level loses its objects on loading, so each builder calls this again; the MainCamera
    /// tag is what Camera.main searches for.
    /// </summary>
    static void Camera() =>
        new GameObject("Main Camera", new Camera(), new load_level_fade { fadeOutTexture = new Texture2D(), loadLevelInSeconds = 1 }) { tag = "MainCamera" };

    static void Menu()
    {
        Camera();
        // As a prefab the music object is invisible to Find and runs no script until a clone is
        // made, which the tests find as "Music(Clone)".
        var music = GameObject.Prefab("Music", new AudioSource(), new musicControl(), new dontDestroyOnLoad());
        new GameObject("Music Starter", new startMusic { musicObject = music });
        new GameObject("HighScore", new TextMesh(), new readHighScore());
        var tilt = new GameObject("Tilt Option", new Controls_set { enableTilt = true });
        var touch = new GameObject("Touch Option", new Controls_set { enableTilt = false });
        // Both options are switched off before Options is built, so neither shows until a choice
        // is applied; switching off also sends OnDisable to their scripts.
        tilt.SetActive(false);
        touch.SetActive(false);
        new GameObject("Options", new read_prefs_options { enableObject1 = tilt, enableObject2 = touch });
        // The two buttons get the same pair in opposite roles, so each one enables its own option
        // and disables the other.
        new GameObject("TiltButton", new controls_toggle { toggleEnable = tilt, toggleDisable = touch });
        new GameObject("TouchButton", new controls_toggle { toggleEnable = touch, toggleDisable = tilt });
        new GameObject("ResetButton", new debug_prefs_reset());
        new GameObject("Logo", new rotateObject());
        new GameObject("StartButton", new AudioSource(), new ui_button_commands { LoadLevelNumber = 1 });
    }

    static void Road()
    {
        Camera();
        // One TextMesh serves as the shown text and as both colour targets, so the red and white
        // tints land on the same text.
        var health = new TextMesh();
        new GameObject("Health", health, new ScoreInit { SetScore = 100 }, new ScoreDraw { healthColorWhite = health, healthColorRed = health });
        new GameObject("Time", new TextMesh(), new TimeInit(), new TimeSet(), new TimeIncrementTimer { timer = 1 }, new TimeDraw());

        var explosion = GameObject.Prefab("Explosion", new destroy_self { destroyInXSeconds = 2 });
        var crash = GameObject.Prefab("Crash Sound", new AudioSource(), new destroy_self());
        var damage1 = Effect("Damage 1");
        var damage2 = Effect("Damage 2");
        // The player holds two AudioSources, and GetComponent would only ever return the first, so
        // each sound is handed over by reference.
        var carSound = new AudioSource();
        var sideSound = new AudioSource();
        var player = new GameObject("Player", new Rigidbody(), carSound, sideSound) { tag = "Player" };
        var controls = new GameObject("Touch Controls", new move_left { player = player }, new move_right { player = player });
        // The initializer fills the fields before AddComponent, which calls Awake at once on a
        // level object, so Awake already sees them; damage1 and damage2 each serve as both the
        // check and the particle.
        player.AddComponent(new player_behaviour
        {
            HealthDecreaseAmount = 1,
            carCollisionSound = carSound,
            sideCollisionSound = sideSound,
            particleDestroy = explosion,
            soundDestroyObject = crash,
            particle1ActiveCheck = damage1,
            damageParticle1 = damage1,
            particle2ActiveCheck = damage2,
            damageParticle2 = damage2,
            barrierLeftParticle = Effect("Barrier Left Sparks"),
            barrierRightParticle = Effect("Barrier Right Sparks"),
            DeactivateTouchControls = controls,
            LoadLevelNumberOnDeath = 0,
        });

        // The three enemy prefabs differ only in their direction flag, and the spawner sits 15
        // units up the road.
        new GameObject("Spawner", new spawn_enemy
        {
            enemy1 = Enemy("Enemy Down", explosion, crash, down: true),
            enemy2 = Enemy("Enemy Left", explosion, crash, left: true),
            enemy3 = Enemy("Enemy Right", explosion, crash, right: true),
            timeInterval = 2,
            enemy1yRotation = 90,
            enemy2yRotation = 90,
            enemy3yRotation = 90,
        }).transform.position = new Vector3(0, 0, 15);

        var road = new GameObject("Road");
        // The road object has to exist before this initializer can name it as its own
        // NewTerrainObject, so the component is added afterwards.
        road.AddComponent(new terrain_manager { terrainSpeed = 5, zDirection = -1, CreateNewTerrain = 4, zCoordinate = 20, NewTerrainObject = road, DestroyOldTerrain = 8 });
    }

    // An effect that stays off until the player switches it on.
    static GameObject Effect(string name)
    {
        var effect = new GameObject(name);
        // The effect stays in the level's object list, but Find skips inactive objects, so it
        // cannot be found until switched on.
        effect.SetActive(false);
        return effect;
    }

    /// <summary>
    /// Builds an enemy prefab whose carSound and particleSpawnPoint point at its own AudioSource
    /// and object. Instantiate repoints these at each clone, while explosion and crash stay the
    /// shared prefabs.
    /// </summary>
    static GameObject Enemy(string name, GameObject explosion, GameObject crash, bool down = false, bool left = false, bool right = false)
    {
        var engine = new AudioSource();
        var enemy = GameObject.Prefab(name, engine);
        // Instantiate copies the tag, so the clones count in FindGameObjectsWithTag("Enemy").
        enemy.tag = "Enemy";
        enemy.AddComponent(new enemy_behaviour
        {
            enemyDown = down,
            enemyLeft = left,
            enemyRight = right,
            enemyTimeDestroy = 8,
            carSound = engine,
            particleDestroy = explosion,
            particleSpawnPoint = enemy,
            soundDestroyObject = crash,
        });
        return enemy;
    }
}
